/*
 * Tests the BeltaVex helpers and extension methods register by register on the demo company set up
 * by DemoCompany.InitSql(). For most registers the test compares the list read through the ADK
 * with the list read through SQL, often sorting one side, because the two paths need not return
 * rows in the same order. The nested Item type implements many cache-model interfaces so that one
 * class can serve every generic helper. It reduces each record to a key and a text, and the
 * assertions compare those two strings. Some tests change data, such as stock-taking flags,
 * deleted order rows and deleted table files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.ODBC;
using BeltaVex.Extensions;
using BeltaVex.Helpers;
using Xunit;

namespace BildDokument.Tests
{
    /// <summary>
    /// The BeltaVex library (002_BELNOLIO/src/BeltaVex): its helpers and extensions on a copy of the demo
    /// company, read through the ADK and through SQL.
    /// </summary>
    public class BeltaVexTests : IDisposable
    {
        /// <summary>
        /// Folder of the company set up for this instance; one test deletes table files in it
        /// directly.
        /// </summary>
        private readonly string company;
        /// <summary>
        /// Kept only so Dispose can close the connection opened for this instance.
        /// </summary>
        private readonly AdkUtils adk;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own InitSql run and
        /// its own connection, and Dispose closes that connection afterwards.
        /// </summary>
        public BeltaVexTests()
        {
            company = DemoCompany.InitSql();
            adk = DemoCompany.Connect(company);
        }

        public void Dispose()
        {
            adk.Dispose();
        }

        /// <summary>A cache model of the test's own, for the helpers the library has none for: key and text.</summary>
        public class Item : ICustomerCacheModel, ISupplierCacheModel, IBookingYearCacheModel, IVerSeriesCacheModel, IInventoryCache,
            IPurchasePriceItemModel, IDiscountAgreementModel, IDiscountAgreementModelRow, ICurrencyCache, ICountryCache,
            IPriceListCacheModel, IPriceListItemCacheModel
        {
            public string Key { get; set; }
            public string Text { get; set; }
            public void CreateFrom(Customer c) { Key = c.Number; Text = c.Name; }
            public void CreateFrom(Supplier s) { Key = s.Number; Text = s.Name; }
            /// <summary>
            /// A booking year's text is its start date in ISO form, so the key is the year's id and
            /// the text shows which year it is.
            /// </summary>
            public void CreateFrom(BookingYear y) { Key = y.Id; Text = y.Start.ToString("yyyy-MM-dd"); }
            public void CreateFrom(VerificateSeries s) { Key = s.VerSerie; Text = s.Name; }
            /// <summary>
            /// The text is the quantity with " x" appended when Flag is set, so one string carries
            /// both values; quantity 248 with the flag set gives "248 x".
            /// </summary>
            public void CreateFrom(Inventory i) { Key = i.Article_number; Text = i.Quantity + (i.Flag ? " x" : ""); }
            public void CreateFrom(PurchasePrice p) { Key = p.ArticleNumber; Text = p.Price.ToString(); }
            public void CreateFrom(DiscountAgreement d) { Key = d.Code; Text = d.Text; }
            public void CreateFrom(CustomerDiscountRow d) { Key = d.Code; Text = d.ArticleNumber + d.ArticleGroup; }
            public void CreateFrom(Currency c) { Key = c.Code; Text = c.Country; }
            public void CreateFrom(Country c) { Key = c.Code; Text = c.Name; }
            public void CreateFrom(PriceList p) { Key = p.Code; Text = p.Text; }
            /// <summary>
            /// The first column becomes Key and the second, if the row has one, becomes Text, both
            /// trimmed; a row with one column gets an empty Text.
            /// </summary>
            public void CreateFrom(DataRow r) { Key = r[0].ToString().Trim(); Text = r.ItemArray.Length > 1 ? r[1].ToString().Trim() : ""; }
        }

        /// <summary>
        /// Keeps the helper's own order unless sorted is true, which lets a test sort one side
        /// before comparing it with the order of the other.
        /// </summary>
        private static string[] Keys(IEnumerable<Item> items, bool sorted = false)
        {
            var keys = items.Select(i => i.Key);
            return (sorted ? keys.OrderBy(k => k) : keys).ToArray();
        }

        [Fact]
        public void CustomersAndSuppliersAreReadByNumberWhollyAndBySql()
        {
            // Get by numbers returns only the hits, in the order they were asked for: 9999 is
            // dropped and 1003 stays ahead of 1001.
            Assert.Equal(new[] { "1003", "1001" }, Keys(CustomerHelper<Item>.Get(new[] { "1003", "9999", "1001" })));
            var all = CustomerHelper<Item>.GetAll();
            Assert.Equal(new[] { "1001", "1002", "1003" }, Keys(all));
            // A hand-written query through GetBySQL must give the same names, in the same order,
            // as GetAll.
            Assert.Equal(all.Select(c => c.Text), CustomerHelper<Item>.GetBySQL("select KUNDNR, NAMN from KUND order by KUNDNR").Select(c => c.Text));

            // the ADK way leaves out the inactive supplier 52; by number and by SQL it is there
            Assert.Equal(new[] { "50", "51" }, Keys(SupplierHelper<Item>.GetAll()));
            Assert.Equal(new[] { "50", "51", "52" }, Keys(SupplierHelper<Item>.GetAllFromSQL()));
            // Get by a single number returns null on a miss rather than throwing.
            Assert.Equal(new[] { "52" }, Keys(SupplierHelper<Item>.Get(new[] { "52", "99" })));
            Assert.Equal("Fästelementlagret AB", SupplierHelper<Item>.Get("51").Text);
            Assert.Null(SupplierHelper<Item>.Get("99"));
        }

        [Fact]
        public void TheContactsOfACustomerStopAtTheNextCustomer()
        {
            // Customer 1001's list must end where the contacts of the next customer begin. The
            // full model carries e-mail, mobile and city, the simple model carries the sign, and a
            // customer with no contacts gives an empty list.
            var contacts = ContactHelper<ContactLMFull>.GetContactsFor("1001");
            Assert.Equal(new[] { "Per Nilsson", "Lena Lind" }, contacts.Select(c => c.Name));
            Assert.Equal(new[] { "lena@byggnorr.example", "070-123 45 67", "Umeå" }, new[] { contacts[1].Email, contacts[1].Mobile, contacts[1].City });
            Assert.Equal("KB", ContactHelper<ContactLMSimple>.GetContactsFor("1002").Single().Sign);
            Assert.Empty(ContactHelper<ContactLMSimple>.GetContactsFor("1003"));
        }

        [Fact]
        public void TheAccountsOfABookingYearAndTheirSumsToADate()
        {
            // The date chooses the booking year, so a date in the earlier year gives two active
            // accounts and a date in the later year gives four.
            Assert.Equal(new[] { "1910", "3001" }, AccountHelper<AccountBalance>.GetActiveForYear(new DateTime(2025, 6, 30)).Select(a => a.AccountNo));
            Assert.Equal(new[] { "1910", "1930", "2611", "3001" }, AccountHelper<AccountBalance>.GetActiveForYear(new DateTime(2026, 12, 31)).Select(a => a.AccountNo));
            Assert.Equal("Utgående moms 25 %", AccountHelper<AccountBalance>.Get("2611").Name);
            Assert.Null(AccountHelper<AccountBalance>.Get("9999"));
            // Both lists are sorted by account number, so only the accounts they hold are
            // compared, not the order they come in.
            Assert.Equal(AccountHelper<AccountBalance>.GetAll().Select(a => a.AccountNo).OrderBy(a => a),
                AccountHelper<AccountBalance>.GetBySQL("select AAR_ID, KONTO from KONTO").Select(a => a.AccountNo).OrderBy(a => a));

            // final vouchers up to the date (in öre), on top of the opening balance when no profit centre or project is asked for
            var helper = new VerificateHelper();
            // Init sets the end date, after which GetSumToDate sums per account. The profit centre
            // is passed as "norr" while the register keys it as "NORR", so the match must not
            // depend on case; the sum for an income account with a centre comes out negative.
            helper.Init(new DateTime(2026, 12, 31));
            Assert.Equal(30000d, helper.GetSumToDate("1930"));
            Assert.Equal(2916.25d, helper.GetSumToDate("1910"));
            Assert.Equal(-6333d, helper.GetSumToDate("3001", "norr"));

            var period = new VerificatePeriodHelper();
            period.Init(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31));
            Assert.Equal(-100000d, period.GetSum("3001", "STHLM"));
            // A period that spans two booking years is refused, and the message says so.
            var ex = Assert.Throws<Exception>(() => period.Init(new DateTime(2025, 12, 1), new DateTime(2026, 1, 31)));
            Assert.Contains("två bokföringsår", ex.Message);
        }

        [Fact]
        public void BookingYearsAndVerificationSeries()
        {
            // Both registers hold the codes A, B and C; ToDictCode on the years model keys each
            // year by its id, so a year's end date can be looked up by code.
            Assert.Equal(new[] { "A", "B", "C" }, Keys(BookingYearHelper<Item>.GetAll()));
            using (var years = new BookingYear())
            {
                Assert.Equal(new DateTime(2025, 12, 31), years.ToDictCode()["B"].End);
            }
            Assert.Equal(new[] { "A", "B", "C" }, Keys(VerificateSeriesHelper<Item>.GetAll()));
            using (var series = new VerificateSeries())
            {
                var dict = VerificationHelperExtension.ToDictCode(series);
                // The values come in code order, and only the third series is inactive.
                Assert.Equal(new[] { true, true, false }, dict.Values.Select(s => s.Active));
                Assert.Equal("Kundfakturor", dict["B"].Name);
            }
        }

        [Fact]
        public void ArticleNamesByArticleToTheLastOfTheTableAndAllByAdkAndSql()
        {
            // 201 has the table's last name, 300 has none
            var names = ArticleNameHelper<ArticleNameLM>.Get(new[] { "201", "300", "100" });
            // Each key is the article number with its language suffix, and 300 has no name, so it
            // yields nothing.
            Assert.Equal(new[] { "201_EN", "100_EN" }, names.Select(n => n.Key));
            Assert.Equal("Two batteries included", names[0].Name2);

            var adkNames = ArticleNameHelper<ArticleNameLM>.Get();
            Assert.Equal(3, adkNames.Count);
            // The SQL list is sorted by key plus name before it is compared with the ADK list in
            // its own order.
            Assert.Equal(adkNames.Select(n => n.Key + n.Name), ArticleNameHelper<ArticleNameLM>.GetAllBySQL().Select(n => n.Key + n.Name).OrderBy(k => k));
            using (var model = new ArticleNames())
            {
                Assert.Equal("Claw hammer 600 g", model.GetAll(new[] { "200" }).Single().Name);
            }
        }

        [Fact]
        public void TheStockTakingIsReadAndItsFlagsDatesAndQuantitiesAreSet()
        {
            // Only articles with a stock-taking record are returned, so 300 is dropped.
            Assert.Equal(new[] { "200" }, Keys(InventoryCacheHelper<Item>.Get(new[] { "200", "300" })));
            Assert.Equal(new[] { "248 x", "120", "34 x" }, InventoryCacheHelper<Item>.Get().Select(i => i.Text));

            // The three calls run in this order: flagged rows get the date, unflagged rows get
            // quantity zero, then every flag is cleared. The texts show the outcome, since the
            // unflagged 120 becomes 0 and both x marks disappear.
            InventoryHelper.SetInventoryDate(new InventoryHelper.SetInventoryDateOptions
            {
                Selection = InventoryHelper.SetInventoryDateOptions.SelectionMode.WhereFlagIsSet, Date = new DateTime(2026, 12, 31)
            });
            InventoryHelper.ClearInventoryQuantity(new InventoryHelper.ClearInventoryQuantityOptions
            {
                Selection = InventoryHelper.ClearInventoryQuantityOptions.SelectionMode.WhereFlagIsNotSet
            });
            InventoryHelper.ClearFlags(new InventoryHelper.ClearFlagsOptions { Selection = InventoryHelper.ClearFlagsOptions.SelectionMode.All });

            Assert.Equal(new[] { "248", "0", "34" }, InventoryCacheHelper<Item>.Get().Select(i => i.Text));
            using (var inventory = new Inventory())
            {
                // 200 was flagged and so carries the new date, while 101 keeps its earlier date
                // because it was not flagged.
                Assert.True(inventory.Get("200"));
                Assert.Equal(new DateTime(2026, 12, 31), inventory.Date);
                Assert.True(inventory.Get("101"));
                Assert.Equal(new DateTime(2026, 12, 1), inventory.Date);
            }
        }

        [Fact]
        public void PriceListsPurchasePricesAndDiscountAgreementsByAdkAndSql()
        {
            // Of B and X only B exists, so Single returns B's note.
            var lists = PricelistHelper<PricelistLM>.Get(new[] { "B", "X" });
            Assert.Equal("Hantverkare och byggföretag", lists.Single().Note);
            using (var model = new PriceList())
            {
                Assert.Equal(Keys(PricelistHelper<Item>.Get(model)), Keys(PricelistHelper<Item>.GetFromPriceListSQL(), true));
            }
            // The SQL read returns nine price-list items in all; with false passed to the quantity
            // variant, only the keys A and B remain.
            Assert.Equal(9, PricelistItemHelper<Item>.GetFromPriceListSQL().Count);
            Assert.Equal(new[] { "A", "B" }, Keys(PricelistItemHelper<Item>.GetFromPriceListSQLWithQty(false)));

            Assert.Equal(new[] { "890" }, PurchasePriceHelper<Item>.Get(new[] { "201", "999" }).Select(p => p.Text));
            using (var model = new PurchasePrice())
            {
                Assert.Equal(Keys(PurchasePriceHelper<Item>.Get(model)), Keys(PurchasePriceHelper<Item>.GetFromPurchasePricesSQL(), true));
            }
            // The advanced variant takes a raw condition in the table's own column names, and
            // article 100 has two purchase-price rows.
            Assert.Equal(2, PurchasePriceHelper<Item>.GetFromPurchasePricesSQLAdvanced("artnr = '100'").Count);

            Assert.Equal(new[] { "Återförsäljarrabatt" }, DiscountAgreementHelper<Item>.Get(new[] { "K2", "K9" }).Select(d => d.Text));
            using (var model = new DiscountAgreement())
            {
                Assert.Equal(DiscountAgreementHelper<Item>.Get(model).Select(d => d.Text), DiscountAgreementHelper<Item>.GetFromDiscountAgreementsSQL().Select(d => d.Text));
            }
            Assert.Equal(new[] { "K2" }, Keys(DiscountAgreementHelper<Item>.GetFromDiscountAgreementsSQLAndCondition("prisl = 'A'")));
            // A row's Text is its article number followed by its article group, so K2's single row
            // is for the group FAST, and K1 has one row for article 100 and one for the group
            // VERK.
            Assert.Equal(new[] { "FAST" }, DiscountAgreementRowHelper<Item>.Get(new[] { "K2" }).Select(r => r.Text));
            Assert.Equal(new[] { "100", "VERK" }, DiscountAgreementRowHelper<Item>.Get(new[] { "K1" }).Select(r => r.Text));
            using (var model = new CustomerDiscountRow())
            {
                Assert.Equal(new[] { "K1", "K1", "K2" }, Keys(DiscountAgreementRowHelper<Item>.Get(model)));
            }
            Assert.Equal(2, DiscountAgreementRowHelper<Item>.GetFromDiscountAgreementRowsSQLAndCondition("kundrbtnr = 'K1'").Count);
        }

        [Fact]
        public void ProjectsProfitCentresAndManualDeliveriesOutByAdkAndSql()
        {
            using (var model = new Project())
            {
                // Code, text and active flag must agree between the ADK path and the SQL path, and
                // P101 is keyed as inactive.
                var projects = ProjectHelper<ProjectLookupModel>.GetAll(model);
                Assert.Equal(projects.Select(p => p.Code + p.Text + p.Active), ProjectHelper<ProjectLookupModel>.GetBySQL().Select(p => p.Code + p.Text + p.Active));
                Assert.False(model.ToDictCode()["P101"].Active);
            }
            using (var model = new ProfitCentre())
            {
                Assert.Equal(4, ProfitCentreHelper<ProfitCentreLM>.GetAll(model).Count);
                // GetAll returns four profit centres while ToDictCode keys only NORR and STHLM.
                Assert.Equal(new[] { "NORR", "STHLM" }, model.ToDictCode().Keys);
            }
            using (var model = new ManualDeliveryOut())
            {
                var adkRows = ManualDeliveryOutHelper<ManualDeliveryOutLookupModel>.GetAll(model);
                var sqlRows = ManualDeliveryOutHelper<ManualDeliveryOutLookupModel>.GetAllFromSql();
                // The second delivery has no account, so its string ends in a space. ADK and SQL
                // rows agree on number, article and unit, and the SQL row also carries the price.
                Assert.Equal(new[] { "1 100 5 4010", "2 200 1 " }, adkRows.Select(d => d.Number + " " + d.ArticleNo + " " + d.Qty + " " + d.Account));
                Assert.Equal(adkRows.Select(d => d.Number + d.ArticleNo + d.Unit), sqlRows.Select(d => d.Number + d.ArticleNo + d.Unit));
                Assert.Equal(41d, sqlRows[0].Price);
            }
        }

        [Fact]
        public void CurrenciesCountriesAndLanguagesOfTheCompanyMatchTheCommonFiles()
        {
            using (var model = new Currency())
            {
                Assert.Equal(Keys(CurrencyHelper<Item>.GetAll(model)), Keys(CurrencyHelper<Item>.GetAllBySQL(), true));
                // The currency dictionary gives EUR's sell rate and the date of that rate.
                var eur = model.ToDictCode()["EUR"];
                Assert.Equal(new object[] { 11.42, new DateTime(2026, 12, 1) }, new object[] { eur.Sell, eur.Date });
            }
            using (var model = new Country())
            {
                Assert.Equal(CountryHelper<Item>.GetAll(model).Select(c => c.Key + c.Text), CountryHelper<Item>.GetAllBySQL().Select(c => c.Key + c.Text).OrderBy(c => c));
            }
            using (var model = new Language())
            {
                // Every language the register returns is expected to be flagged as ISO.
                Assert.All(LanguageHelper<LanguageLookupModel>.GetAll(model), l => Assert.True(l.IsISO));
                Assert.Equal("Engelska", model.ToDictCode()["EN"].Text);
            }
        }

        [Fact]
        public void TheLookupExtensionsKeyTheRegistersByCode()
        {
            using (var groups = new ArticleGroup())
            using (var accounting = new ArticleAccounting())
            using (var units = new Unit())
            using (var ways = new WayOfDelivery())
            using (var payment = new TermsOfPayment())
            using (var delivery = new TermsOfDelivery())
            {
                // ToDictCode keys each register by its code, while units are keyed by ISO code
                // through ToDictISO; accounting code 3 carries a stock-change account, a profit
                // centre and a project.
                Assert.Equal("Verktyg", groups.ToDictCode()["VERK"].Text);
                var services = accounting.ToDictCode()["3"];
                Assert.Equal(new[] { "4990", "NORR", "P100" }, new[] { services.AccountStockChange, services.ProfitCentre, services.Project });
                Assert.Equal(new[] { "1", "2", "3" }, ArticleAccountingHelper.Get(accounting).Select(a => a.Code));
                Assert.Equal(2, units.ToDictISO()["MTR"].Decimals);
                Assert.Equal("Post", ways.ToDictCode()["POST"].Text);
                // The model's GetAll already lists payment terms in code order, so only the SQL
                // side is sorted before comparing.
                Assert.Equal(payment.GetAll().Select(t => t.Code + t.Text), TermsOfPaymentHelper<TermsOfPaymentLM>.GetBySQL().Select(t => t.Code + t.Text).OrderBy(t => t));
                Assert.Equal(delivery.ToDictCode().Keys, TermsOfDeliveryHelper<TermsOfDeliveryLM>.GetBySQL().Select(t => t.Code).OrderBy(t => t));
            }
        }

        [Fact]
        public void AnEmptyTableGivesEmptyLookups()
        {
            // With Inventory.tsv and WayOfDelivery.tsv deleted, the lookups must come back empty,
            // and ClearFlags with default options must run without throwing.
            File.Delete(Path.Combine(company, "Inventory.tsv"));
            File.Delete(Path.Combine(company, "WayOfDelivery.tsv"));
            Assert.Empty(InventoryCacheHelper<Item>.Get());
            InventoryHelper.ClearFlags(new InventoryHelper.ClearFlagsOptions());
            using (var ways = new WayOfDelivery())
            {
                Assert.Empty(ways.ToDictCode());
            }
        }

        [Fact]
        public void TheTaxReductionPersonsOfAnOrderAreSetAddedAndRemoved()
        {
            var helper = new RutRotHelper();
            // Order 5001 lists its two persons in stored order, and an order with none gives an
            // empty list.
            Assert.Equal(new[] { "Per Nilsson", "Eva Nilsson" }, helper.Get(5001).Select(p => p.Name));
            Assert.Empty(helper.Get(1));

            // Set replaces the whole list in one call, so one person is renamed, one is added and
            // the other is removed.
            helper.Set(5001, new[]
            {
                new RutRotCache { OrgNo = "19700101-1234", Name = "Per Nilsson Ek" },
                new RutRotCache { OrgNo = "19800303-3456", Name = "Ola Nilsson" },
            });
            Assert.Equal(new[] { "19700101-1234 Per Nilsson Ek", "19800303-3456 Ola Nilsson" }, helper.Get(5001).Select(p => p.OrgNo + " " + p.Name));
        }

        [Fact]
        public void ADeletedDocumentRowIsTheOneAskedFor()
        {
            using (var order = new Order())
            {
                order.Find(5001);
                order.LoadRows();
                // The delete goes through one Order model and the check through a fresh one, so
                // the removal is read back from the data. Deleting rows[0] must remove article 100
                // and leave the other rows in their order.
                order.DeleteRow(order.rows[0]);
            }
            using (var order = new Order())
            {
                order.Find(5001);
                order.LoadRows();
                Assert.Equal(new[] { "200", "300" }, order.rows.Select(r => r.Article_number));
            }
        }

        [Fact]
        public void PackageTypesTheSerialNumberSettingAndPaths()
        {
            // Package types come back in code order.
            Assert.Equal(new[] { "EUP", "KRT", "PKT" }, PackageTypesHelper.GetPackageTypes().Select(p => p.Code));

            // The check passes with the demo setting. After serienr is set to 0 through the SQL
            // helper's GetAsTable, whose result is not used, the same check throws with a message
            // about serial numbers.
            Prm2Helper.CheckSerieFlagInPrm2();
            using (ODBCHelper sql = AdkUtils.GetSQLHelper())
            {
                sql.GetAsTable("update prm2 set serienr = ?", 0);
            }
            Assert.Contains("serienummer", Assert.Throws<Exception>(() => Prm2Helper.CheckSerieFlagInPrm2()).Message);

            // The company folder is neither a UNC path nor a mapped drive. A UNC path comes back
            // from GetUNCPath unchanged, while a bare drive letter throws.
            Assert.True(PathHelper.IsUNC(@"\\server\share"));
            Assert.False(PathHelper.IsUNC(company));
            Assert.False(PathHelper.GetIsMappedDrive(company));
            Assert.Equal(@"\\server\share\ftg", PathHelper.GetUNCPath(@"\\server\share\ftg"));
            Assert.Contains("UNC-sökväg", Assert.Throws<Exception>(() => PathHelper.GetUNCPath("Q:")).Message);
        }

        [Fact]
        public void ADeliveryAddressRowGivesItsCountry()
        {
            var table = new DataTable();
            // The columns are named and ordered as DeliveryAddressLM reads them. Country comes
            // from levland, the name "Norge", and not from the code in levlandkod.
            foreach (var column in new[] { "kundnr", "levnamn", "levadr", "levadr2", "leveanloc", "levbesoek", "levpostnr", "levort", "levlandkod", "levland", "levtel", "levtel2", "levtel3", "levfax", "levadrid" })
                table.Columns.Add(column);
            var row = table.Rows.Add("1001", "Lager Oslo", "", "", "7080001234567", "", "", "Oslo", "NO", "Norge", "", "", "", "", "1");
            Assert.Equal("Norge", new BELNOLIO.Helpers.DeliveryAddressLM(row).Country);
        }
    }
}
