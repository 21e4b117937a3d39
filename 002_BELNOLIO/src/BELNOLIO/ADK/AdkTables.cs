using System.ComponentModel;

namespace BELNOLIO.Adk
{
    public enum AdkTables
        : int
    {
        /// <summary>
        /// Not Implemeted
        /// </summary>
        [Description("")]
        None = -1,
        /// <summary>
        /// Visma Artikelregister
        /// </summary>
        [Description("Artiklar")]
        Article = 1,
        /// <summary>
        /// Visma kundregister
        /// </summary>
        [Description("Kunder")]
        Customer = 0,
        /// <summary>
        /// Beställningar
        /// </summary>
        [Description("Beställningar")]
        Booking = 32,
        /// <summary>
        /// Beställningsrader
        /// </summary>
        [Description("Beställningsrader")]
        BookingRows = 33,

        /// <summary>
        /// Visma Orderregister
        /// </summary>
        [Description("Order")]
        Order = 2,
        /// <summary>
        /// VismaOrderregisterRader
        /// </summary>
        [Description("Orderrader")]
        Orderrows = 3,
        /// <summary>
        /// Kollihuvud
        /// </summary>
        [Description("Kollihuvud")]
        KolliHuvud = 53,
        /// <summary>
        /// Kollirader
        /// </summary>
        [Description("Kollirader")]
        KolliRows = 54,
        /// <summary>
        /// Visma Prislistor
        /// </summary>
        [Description("Prislistor")]
        PriceLists = 26,
        /// <summary>
        /// VismaPrismatrix
        /// </summary>
        [Description("Priser")]
        PriceDetails = 37,
        /// <summary>
        /// Visma Speditör
        /// </summary>
        [Description("Speditör")]
        Speditor = 31,
        /// <summary>
        /// Visma Följesedelsregister
        /// </summary>
        [Description("Följesedel")]
        DeliveryNote = 51,
        /// <summary>
        /// Följesedelsrader
        /// </summary>
        [Description("Följesedelsrader")]
        DeliveryNoteRows = 52,
        /// <summary>
        /// VismaPrm
        /// </summary>
        [Description("Prm")]
        Prm = 27,
        /// <summary>
        /// VismaEnheter
        /// </summary>
        [Description("Enheter")]
        Units = 24,
        /// <summary>
        /// VismaLevFakturaregister
        /// </summary>
        [Description("Lev. Fakturor")]
        SupplierInvoice = 8,
        /// <summary>
        /// VismaLevFaktrarader
        /// </summary>
        [Description("Lev. Fakturarader")]
        SupplierInvoicerows = 9,
        /// <summary>
        /// Visma ArtikelkontoPlan
        /// </summary>
        [Description("Artikelkontering")]
        ArticleAccounts = 23,
        [Description("Prm2")]
        Prm2 = 58,
        /// <summary>
        /// Leverantör
        /// </summary>
        [Description("Supplier")]
        Supplier = 12,
        /// <summary>
        /// Faktura
        /// </summary>
        [Description("Fakturor")]
        Invoice = 6,
        /// <summary>
        /// Fakturarader
        /// </summary>
        [Description("Fakturarader")]
        Invoicerow = 7,
        /// <summary>
        /// Länderlistan på databasen
        /// </summary>
        [Description("Länder")]
        Countries = 61,
        /// <summary>
        /// Valutor
        /// </summary>
        [Description("Valutor")]
        Currencies = 17,
        /// <summary>
        /// Project
        /// </summary>
        [Description("Projekt")]
        Projects = 10,
        /// <summary>
        /// Verifikat
        /// </summary>
        [Description("Verifikat")]
        Verifications = 65,
        /// <summary>
        /// VerifikatRader
        /// </summary>
        [Description("VerifikatRader")]
        VerificationRows = 66,
        /// <summary>
        /// VerifikatYears
        /// </summary>
        [Description("VerifikatÅr")]
        VerificateYears = 67,
        /// <summary>
        /// VerifikationsSeries
        /// </summary>
        [Description("Verifikationsserier")]
        VerificationsSeries = 78,
        /// <summary>
        /// KontoPlan
        /// </summary>
        [Description("Konton")]
        Accounts = 11,
        /// <summary>
        /// VismaResultatenheter
        /// </summary>
        [Description("ResultatEnheter")]
        ProfitCentres = 25,
        /// <summary>
        /// Avtal
        /// </summary>
        [Description("Avtal")]
        Agreements = 74,
        /// <summary>
        /// Avtalsrader
        /// </summary>
        [Description("Avtalsrader")]
        AgreementRows = 75,
        /// <summary>
        /// VismaManuelleUtleveransRegister
        /// </summary>
        [Description("Manuell utleverans")]
        ManualDeliveryOut = 30,
        /// <summary>
        /// VismaManuelleInleveransRegister
        /// </summary>
        [Description("Manuell inleverans")]
        ManualDeliveryIn = 29,
        /// <summary>
        /// VismaLevPrismatrix
        /// </summary>
        [Description("Leverantörspriser")]
        PurchasePrices = 38,
        /// <summary>
        /// Artikelbenämningar
        /// </summary>
        [Description("Artikelbenämningar")]
        ArticleNames = 36,
        /// <summary>
        /// Offert
        /// </summary>
        [Description("Offert")]
        Offer = 4,
        /// <summary>
        /// Offertrader
        /// </summary>
        [Description("OffertRader")]
        OfferRows = 5,
        /// <summary>
        /// Språk
        /// </summary>
        [Description("Språk")]
        Languages = 16,
        
        /// <summary>
        /// Kontakter
        /// </summary>
        [Description("Kontakter")]
        Contact = 69,
        /// <summary>
        /// WaY of delivery
        /// </summary>
        [Description("Leveranssätt")]
        WayOfDelivery = 14,
        /// <summary>
        /// TermsOfPayment
        /// </summary>
        [Description("Betalvillkor")]
        TermsOfPayment = 15,
        /// <summary>
        /// BankRegister
        /// </summary>
        WayOfPayment = 39,
        /// <summary>
        /// Saljare
        /// </summary>
        [Description("Saljare")]
        Seller = 20,
        /// <summary>
        /// Periodic Adjustment Table where the amounts are stored on customer accounts
        /// </summary>
        [Description("PeriodiseringsJustering")]
        PeriodicAdjustment = 80,
        /// <summary>
        /// CustomerPayments Kundens inbetalingar
        /// </summary>
        [Description("Kundinbetalningar")]
        CustomerPayments = 62,
        /// <summary>
        /// Leveransadresser
        /// </summary>
        [Description("Leveransadresser")]
        DeliveryAdress = 57,
        /// <summary>
        /// ParcelArticles VismaPaketartiklar
        /// </summary>
        [Description("Paketartiklar")]
        ArticleParcel = 35,
        /// <summary>
        /// Kundens artikelnummer
        /// </summary>
        [Description("Kundens artikelnummer")]
        Customer_Article = 81,
        /// <summary>
        /// Artikelgrupper
        /// </summary>
        [Description("Artikelgrupper")]
        ArticleGroup = 22,
        
        /// <summary>
        /// Leveransvillkor
        /// </summary>
        [Description("Leveransvillkor")]
        TermsOfDelivery = 13,
        /// <summary>
        /// Rabattavtal
        /// </summary>
        [Description("Rabattavtal")]
        DiscountAgreement = 21,
        /// <summary>
        /// Rabattavtalsrader
        /// </summary>
        [Description("Rabattavtalsrader")]
        CustomerDiscountRow = 34,
        /// <summary>
        /// Inventering VismaInventering
        /// </summary>
        [Description("Inventering")]
        Inventory = 28,
        /// <summary>
        /// BookingYear
        /// </summary>
        [Description("Bokföringsår")]
        BookingYear = 67,
        /// <summary>
        /// TaxReductionOrder
        /// </summary>
        [Description("Skatterabatt order")]
        TaxReductionOrder = 76,
        /// <summary>
        /// ReductionInvoice
        /// </summary>
        [Description("Skatterabatt faktura")]
        TaxReductionInvoice = 73,
        /// <summary>
        /// SupplierPayments Leverantörens betalningar
        /// </summary>
        [Description("Leverantörsbetalningar")]
        SupplierPayments = 64,

        // The older Swedish names of the same tables, which AdkFields indexes. Tables without an English
        // member take the ids 34-65 in the order AdkFields lists them.
        Kunder = Customer,
        Artiklar = Article,
        Offerter = Offer,
        Offertrader = OfferRows,
        Ordrar = Order,
        Ordrarader = Orderrows,
        Fakturor = Invoice,
        Fakturarader = Invoicerow,
        Leverantorsfakturor = SupplierInvoice,
        Leverantorsfakturarader = SupplierInvoicerows,
        Projekt = Projects,
        Konton = Accounts,
        Leverantorer = Supplier,
        Leveranssatt = WayOfDelivery,
        Betalningsvillkor = TermsOfPayment,
        Sprak = Languages,
        Valutor = Currencies,
        Kundkategorier = 18,
        Distrikt = 19,
        Saljare = Seller,
        Rabattavtal = DiscountAgreement,
        Artikelgrupper = ArticleGroup,
        Artikelkonto = ArticleAccounts,
        Enheter = Units,
        Kostnadsstallen = ProfitCentres,
        Prislistor = PriceLists,
        Installningar = Prm,
        Inventering = Inventory,
        Manuellinleverans = ManualDeliveryIn,
        Manuellutleverans = ManualDeliveryOut,
        Momssats = 34,
        Artikelleverantor = 35,
        Leverantorsstatistik = 36,
        Artikelgruppsbudgetar = 37,
        Utforsaljningar = 38,
        Utforsaljningarrader = 39,
        Bilagor = 40,
        Bilagorader = 41,
        Distriktsprognos = 42,
        Saljaresprognos = 43,
        Spedunderlag = 44,
        SpedunderlagNr = 45,
        SpedunderlagPaket = 46,
        Varukorg = 47,
        Budget = 48,
        Byggtjanst = 49,
        Byggprojekt = 50,
        Postorder = 51,
        SendWebOrder = 52,
        Artikelpaket = 53,
        Artikelpaketrader = 54,
        Artikelleverantorpaket = 55,
        Artikelkontohierarki = 56,
        Externabehorigheter = 57,
        Rep = 58,
        Recepterror = 59,
        Uppdragsmottagningsrader = 60,
        StockList = 61,
        Bundles = 62,
        Bundle = 63,
        Journaler = 64,
        Modules = 65,
    }
}
