namespace BELNOLIO.Adk.Models
{
    using AdkNet4Wrapper;
    using BELNOLIO.Adk.Attributes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    /// Represents an offfert in Admin
    /// </summary>
    [AdminDBTableName("OOF")]
    [DisplayName("Offert")]
    [Description("Offert")]
    [Category("Offert")]
    public class Offer : AdkModel
    {
        /// <summary>
        /// Creates an instance of Offer
        /// </summary>
        public Offer()
            : base(AdkTables.Offer)
        {
            AdkSortOrder = (Api.ADK_SORT_ORDER)7;
        }

        #region Class properties
        /// <summary>
        /// Gets or sets the rows in the structure.
        /// </summary>
        /// <value>The rows in the structure.</value>
        public OfferRow[] rows { get; set; }
        #endregion

        #region Data fields
        /// <summary>
        /// Gets or sets the number of the offer.
        /// </summary>
        [AdminDBName("DOKNR")]
        [Display(Name = "Offertnummer")]
        public long Document_number
        {
            get { return AsLong(0); }
            set { SetAsDouble(0, value); }
        }

        /// <summary>
        /// Gets the 1st connected document number of the offer.
        /// </summary>
        public string Document_connection_number1
        {
            get { return AsString(1); }
        }

        /// <summary>
        /// Gets the 2st connected document number of the offer.
        /// </summary>
        public string Document_connection_number2
        {
            get { return AsString(2); }
        }

        /// <summary>
        /// Gets the 3st connected document number of the offer.
        /// </summary>
        public string Document_connection_number3
        {
            get { return AsString(3); }
        }

        /// <summary>
        /// Gets the 4st connected document number of the offer.
        /// </summary>
        public string Document_connection_number4
        {
            get { return AsString(4); }
        }

        /// <summary>
        /// Gets or sets whether or not the offer isn't finished
        /// </summary>
        /// <value>The document not done.</value>
        [AdminDBName("EJ_KLAR")]
        [Display(Name = "Ej klar")]
        public bool Document_not_done
        {
            get { return AsBoolean(5); }
            set { SetAsBoolean(5, value); }
        }

        /// <summary>
        /// Gets or sets whether or not the offer has been printed
        /// </summary>
        /// <value>The document printed.</value>
        [AdminDBName("UTSK")]
        [Display(Name = "Utskriven")]
        public bool Document_printed
        {
            get { return AsBoolean(6); }
            set { SetAsBoolean(6, value); }
        }

        /// <summary>
        /// Gets or sets whether or not the offer has been cancelled
        /// </summary>
        /// <value>The document cancelled.</value>
        [AdminDBName("MAKUL")]
        [Display(Name = "Makulerad")]
        public bool Document_cancelled
        {
            get { return AsBoolean(7); }
            set { SetAsBoolean(7, value); }
        }

        /// <summary>
        /// Gets or sets the offer date  (When the document was created).
        /// </summary>
        [AdminDBName("DATUM1")]
        public DateTime Document_date1
        {
            get { return AsDateTime(8); }
            set { SetAsDate(8, value); }
        }

        /// <summary>
        /// Gets or sets the supply date (When the lorry is due to leave the warehouse)
        /// </summary>
        [AdminDBName("DATUM2")]
        public DateTime Document_date2
        {
            get { return AsDateTime(9); }
            set { SetAsDate(9, value); }
        }

        /// <summary>
        /// Gets or sets whether or not the offer is delivered
        /// </summary>
        /// <value><c>true</c> if the offer is delivered; otherwise, <c>false</c>.</value>
        public bool Order_delivered
        {
            get { return AsBoolean(10); }
            set { SetAsBoolean(10, value); }
        }

        /// <summary>
        /// Gets or sets if order has been printed
        /// </summary>
        public bool Order_pick_printed
        {
            get { return AsBoolean(11); }
            set { SetAsBoolean(11, value); }
        }

        /// <summary>
        /// Gets or sets if order delivery note has been printed
        /// </summary>
        public bool Order_delivery_note_printed
        {
            get { return AsBoolean(12); }
            set { SetAsBoolean(12, value); }
        }

        /// <summary>
        /// Gets the type of invoice.
        /// </summary>
        /// <value>The type of invoice.</value>
        public string Type_of_invoice
        {
            get { return AsString(13); }
        }

        /// <summary>
        /// Gets or sets the customer number.
        /// </summary>
        /// <value>The customer number.</value>
        [AdminDBName("KUNDNR")]
        [AdminLength(16)]
        [Display(Name = "Kundnr")]
        public string Customer_number
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        /// <summary>
        /// Gets or sets the name of the customer.
        /// </summary>
        /// <value>The name of the customer.</value>
        [AdminDBName("NAMN")]
        [AdminLength(50)]
        [Display(Name = "Namn")]
        public string Customer_name
        {
            get { return AsString(15); }
            set { SetAsString(15, value); }
        }

        /// <summary>
        /// Gets or sets the mailing address
        /// </summary>
        /// <value>The mailing address1.</value>
        [AdminDBName("POSTADR")]
        [AdminLength(35)]
        [Display(Name = "Postadr1")]
        public string Mailing_address1
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }

        /// <summary>
        /// Gets or sets the mailing address2.
        /// </summary>
        /// <value>The mailing address2.</value>
        [AdminDBName("POSTADR2")]
        [AdminLength(35)]
        [Display(Name = "Postadr2")]
        public string Mailing_address2
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }

        /// <summary>
        /// Gets or sets the zipcode.
        /// </summary>
        [AdminDBName("POSTNR")]
        [AdminLength(12)]
        [Display(Name = "Postnr")]
        public string Zipcode
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        [AdminDBName("ORT")]
        [AdminLength(24)]
        [Display(Name = "Ort")]
        public string City
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        [AdminDBName("LAND")]
        [AdminLength(24)]
        [Display(Name = "Land")]
        public string Country
        {
            get { return AsString(20); }
            set { SetAsString(20, value); }
        }

        /// <summary>
        /// Gets or sets the delivery address.
        /// </summary>
        /// <value>The name of the delivery.</value>
        [AdminDBName("LEVNAMN")]
        [AdminLength(50)]
        [Display(Name = "Levnamn")]
        public string Delivery_name
        {
            get { return AsString(21); }
            set { SetAsString(21, value); }
        }

        /// <summary>
        /// Gets or sets the delivery mailing address1.
        /// </summary>
        [AdminDBName("LEVADR")]
        [AdminLength(35)]
        [Display(Name = "Levadress 1")]
        public string Delivery_mailing_address1
        {
            get { return AsString(22); }
            set { SetAsString(22, value); }
        }

        /// <summary>
        /// Gets or sets the delivery mailing address2.
        /// </summary>
        [AdminDBName("LEVADR2")]
        [AdminLength(35)]
        [Display(Name = "Levadress 2")]
        public string Delivery_mailing_address2
        {
            get { return AsString(23); }
            set { SetAsString(23, value); }
        }

        /// <summary>
        /// Gets or sets the delivery zipcode.
        /// </summary>
        [AdminDBName("LEVPOSTNR")]
        [AdminLength(12)]
        [Display(Name = "Levpostnr")]
        public string Delivery_zipcode
        {
            get { return AsString(24); }
            set { SetAsString(24, value); }
        }

        /// <summary>
        /// Gets or sets the delivery city.
        /// </summary>
        [AdminDBName("LEVORT")]
        [AdminLength(24)]
        [Display(Name = "Levort")]
        public string Delivery_city
        {
            get { return AsString(25); }
            set { SetAsString(25, value); }
        }

        /// <summary>
        /// Gets or sets the delivery country.
        /// </summary>
        [AdminDBName("LEVLAND")]
        [Display(Name = "Levland")]
        [AdminLength(24)]
        public string Delivery_country
        {
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }

        /// <summary>
        /// Gets or sets the customer reference name.
        /// </summary>
        [AdminDBName("ERREF")]
        [AdminLength(50)]
        [Display(Name = "Er referens")]
        public string Customer_reference_name
        {
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }

        /// <summary>
        /// Gets or sets the customer reference number.
        /// </summary>
        [AdminDBName("eroffref")]
        [AdminLength(16)]
        [Display(Name = "Er referenskod")]
        public string Customer_reference_number
        {
            get { return AsString(29); }
            set { SetAsString(29, value); }
        }

        /// <summary>
        /// Gets or sets the our reference name.
        /// </summary>
        [AdminDBName("VAARREF")]
        [AdminLength(25)]
        [Display(Name = "Vår referens")]
        public string Our_reference_name
        {
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }

        /// <summary>
        /// Gets the district code.
        /// </summary>
        /// <value>The district code.</value>
        [AdminDBName("DISTRIKT")]
        [AdminLength(8)]
        [Display(Name = "Distrikt")]
        public string District_code
        {
            get { return AsString(31); }
        }

        /// <summary>
        /// Gets or sets the salesman.
        /// </summary>
        /// <value>The salesman.</value>
        [AdminDBName("SAELJARE")]
        [AdminLength(10)]
        [Display(Name = "Säljare")]
        public string Seller_code
        {
            get { return AsString(32); }
            set { SetAsString(32, value); }
        }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>The currency code.</value>
        [AdminDBName("VALUTAKOD")]
        [AdminLength(4)]
        [Display(Name = "Valuta")]
        public string Currency_code
        {
            get { return AsString(33); }
            set { SetAsString(33, value); }
        }

        /// <summary>
        /// Gets the language code.
        /// </summary>
        /// <value>The language code.</value>
        [AdminDBName("SPRAAKKOD")]
        [AdminLength(4)]
        [Display(Name = "Språk")]
        public string Language_code
        {
            get { return AsString(34); }
        }

        /// <summary>
        /// Gets or sets the currency rate.
        /// </summary>
        /// <value>The currency rate.</value>
        [Display(Name = "Valutakurs")]
        [AdminDBName("VALUTAKURS")]
        public double Currency_rate {
            get { return AsDouble(35); }
            set { SetAsDouble(35, value); }
        }

        /// <summary>
        /// Adds the given number of rows
        /// </summary>
        /// <param name="i">The number of rows to add</param>
        public void AddRows(int i)
        {
            int NewRowCount = Nrows + i;

            int pchild = Api.AdkCreateDataRow(3, NewRowCount);
            Nrows = NewRowCount;
            Api.AdkSetData(adkstruct, 103, pchild);
        }

        /// <summary>
        /// Gets the currency unit.
        /// </summary>
        /// <value>The currency unit.</value>
        [Display(Name = "Valutakursenhet")]
        [AdminDBName("VALUTAENH")]
        public string Currency_unit
        {
            get { return AsString(36); }
        }

        /// <summary>
        /// Gets whether or not this is a reminder.
        /// </summary>
        /// <value><c>true</c> if reminder; otherwise, <c>false</c>.</value>
        [Display(Name = "Påminnelse")]
        public bool Reminder
        {
            get { return AsBoolean(37); }
        }

        /// <summary>
        /// Gets whether or not demand fee is applied.
        /// </summary>
        /// <value><c>true</c> if demand fee; otherwise, <c>false</c>.</value>
        [Display(Name = "Påminnelseavgift")]
        public bool Demand_fee
        {
            get { return AsBoolean(38); }
        }

        /// <summary>
        /// Gets whether or not this is an interest invoice.
        /// </summary>
        /// <value><c>true</c> if invoice_interest; otherwise, <c>false</c>.</value>
        [Display(Name = "Räntefaktura")]
        public bool Invoice_interest
        {
            get { return AsBoolean(39); }
        }

        /// <summary>
        /// Gets whether or not an offert is an export offert.
        /// </summary>
        /// <value><c>true</c> if export; otherwise, <c>false</c>.</value>
        [Display(Name = "Export")]
        public bool Export
        {
            get { return AsBoolean(40); }
        }

        /// <summary>
        /// Gets or sets whether or not the prices are including vat.
        /// </summary>
        /// <value><c>true</c> if including_vat; otherwise, <c>false</c>.</value>
        [Display(Name = "Inklusive moms")]
        public bool Including_vat
        {
            get { return AsBoolean(41); }
            set { SetAsBoolean(41, value); }
        }

        /// <summary>
        /// Gets or sets whether or not to create backorders.
        /// </summary>
        /// <value><c>true</c> if create backorder; otherwise, <c>false</c>.</value>
        [Display(Name = "Skapa inte restorder")]
        public bool Do_not_create_backorder
        {
            get { return AsBoolean(42); }
            set { SetAsBoolean(42, value); }
        }

        /// <summary>
        /// Gets the price list code.
        /// </summary>
        /// <value>The price code list.</value>
        [Display(Name = "Prislista")]
        public string List_of_price_code
        {
            get { return AsString(43); }
        }

        /// <summary>
        /// Gets the invoice discount.
        /// </summary>
        /// <value>The invoice discount.</value>
        [Display(Name = "Fakturarabatt")]
        public string Invoice_discount
        {
            get { return AsString(44); }
        }

        /// <summary>
        /// Gets the discount code.
        /// </summary>
        /// <value>The discount code.</value>
        [Display(Name = "Rabattavtal")]
        public string Code_of_discount
        {
            get { return AsString(45); }
        }

        /// <summary>
        /// Gets or sets the code of terms of payment.
        /// </summary>
        /// <value>The code of terms of payment.</value>
        [Display(Name = "Betalvilkkor")]
        [AdminDBName("BETVILLK")]
        public string Code_of_terms_of_payment {
            get { return AsString(46); }
            set { SetAsString(46, value); }
        }

        /// <summary>
        /// Clears the rows
        /// </summary>
        /// <param name="i">The number of rows to set</param>
        public void ClearRows(int i)
        {
            int RowCount = i;
            int newDataRow = AdkNet4Wrapper.Api.AdkCreateDataRow((int)AdkTables.OfferRows, RowCount);
            Nrows = RowCount;
            AdkNet4Wrapper.Api.AdkSetData(this.adkstruct, 103, newDataRow);
        }

        /// <summary>
        /// Gets or sets the code of terms of delivery.
        /// </summary>
        /// <value>The code for terms of delivery.</value>
        [AdminDBName("LEVVILLK")]
        [Display(Name = "Leveransvillkor")]
        public string Code_of_terms_of_delivery {
            get { return AsString(47); }
            set { SetAsString(47, value); }
        }

        /// <summary>
        /// Gets or sets the code of way of delivery.
        /// </summary>
        /// <value>The way of delivery.</value>
        [AdminDBName("LEVSAETT")]
        [Display(Name = "Leveranssätt")]
        public string Code_of_way_of_delivery {
            get { return AsString(48); }
            set { SetAsString(48, value); }
        }

        /// <summary>
        /// Gets or sets the text line 1.
        /// </summary>
        [AdminDBName("TXT1")]
        [AdminLength(60)]
        [Display(Name = "Text1")]
        public string Text1
        {
            get { return AsString(49); }
            set { SetAsString(49, value); }
        }

        /// <summary>
        /// Gets or sets the text line 2.
        /// </summary>
        [AdminDBName("TXT2")]
        [AdminLength(60)]
        [Display(Name = "Text2")]
        public string Text2
        {
            get { return AsString(50); }
            set { SetAsString(50, value); }
        }

        /// <summary>
        /// Gets or sets the text line 3.
        /// </summary>
        [AdminDBName("TXT3")]
        [AdminLength(60)]
        [Display(Name = "Text3")]
        public string Text3
        {
            get { return AsString(51); }
            set { SetAsString(51, value); }
        }

        /// <summary>
        /// Gets the set of vat1.
        /// </summary>
        /// <value>The set of vat1.</value>
        [AdminDBName("MOMS1")]
        public string Set_of_vat1 {
            get { return AsString(52); }
        }

        /// <summary>
        /// Gets the set of vat2.
        /// </summary>
        /// <value>The set of vat2.</value>
        [AdminDBName("MOMS2")]
        public string Set_of_vat2 {
            get { return AsString(53); }
        }

        /// <summary>
        /// Gets the set of vat3.
        /// </summary>
        /// <value>The set of vat3.</value>
        [AdminDBName("MOMS3")]
        public string Set_of_vat3 {
            get { return AsString(54); }
        }

        /// <summary>
        /// Gets the set of vat4.
        /// </summary>
        /// <value>The set of vat4.</value>
        [AdminDBName("MOMS4")]
        public string Set_of_vat4 {
            get { return AsString(55); }
        }

        /// <summary>
        /// Gets or sets the cargo amount.
        /// </summary>
        /// <value>The cargo amount.</value>
        [AdminDBName("FRAKT")]
        [Display(Name="Frakt")]
        public double Cargo_amount
        {
            get { return AsDouble(56); }
            set { SetAsDouble(56, value); }
        }

        /// <summary>
        /// Gets the cargo vat code.
        /// </summary>
        /// <value>The cargo vat code.</value>
        [Display(Name = "Frakt MOMS")]
        public string Cargo_vat_code {
            get { return AsString(57); }
        }

        /// <summary>
        /// Gets or sets the dispatch fee.
        /// </summary>
        /// <value>The dispatch fee.</value>
        [AdminDBName("EXPAVG")]
        [Display(Name = "Expeditionsavgift")]
        public double Dispatch_fee
        {
            get { return AsDouble(58); }
            set { SetAsDouble(58, value); }
        }

        /// <summary>
        /// Gets the vat code dispatch.
        /// </summary>
        /// <value>The vat code dispatch.</value>
        public string Vat_code_dispatch_fee {
            get { return AsString(59); }
        }

        /// <summary>
        /// Gets the round off.
        /// </summary>
        /// <value>The round off.</value>
        [Display(Name = "Avrundning")]
        [AdminDBName("AVRUND")]
        public double Round_off {
            get { return AsDouble(60); }
        }

        /// <summary>
        /// Gets the total for the offer.
        /// </summary>
        /// <value>The total ammount.</value>
        [AdminDBName("TOTALT")]
        [Display(Name = "Totalt")]
        public double Total_amount
        {
            get { return AsDouble(61); }
        }

        /// <summary>
        /// Gets the balance.
        /// </summary>
        /// <value>The balance.</value>
        [Display(Name = "Saldo")]
        [AdminDBName("SALDO")]
        public double Balance {
            get { return AsDouble(62); }
        }

        /// <summary>
        /// Gets or sets the project code.
        /// </summary>
        /// <value>The project code.</value>
        [Display(Name = "Projekt")]
        [AdminDBName("PROJEKT")]
        public string Project_code
        {
            get { return AsString(63); }
            set { SetAsString(63, value); }
        }

        /// <summary>
        /// Gets or sets the profit centre this offert belongs to.
        /// </summary>
        [Display(Name = "Resultatenhet")]
        [AdminDBName("RESENH")]
        public string Profit_centre
        {
            get { return AsString(64); }
            set { SetAsString(64, value); }
        }

        /// <summary>
        /// Gets the basis of vat0.
        /// </summary>
        /// <value>The basis of vat0.</value>
        public string Basis_of_vat0 {
            get { return AsString(65); }
        }

        /// <summary>
        /// Gets the basis of vat1.
        /// </summary>
        /// <value>The basis of vat1.</value>
        public string Basis_of_vat1 {
            get { return AsString(66); }
        }

        /// <summary>
        /// Gets the basis of vat2.
        /// </summary>
        /// <value>The basis of vat2.</value>
        public string Basis_of_vat2 {
            get { return AsString(67); }
        }

        /// <summary>
        /// Gets the basis of vat3.
        /// </summary>
        /// <value>The basis of vat3.</value>
        public string Basis_of_vat3 {
            get { return AsString(68); }
        }

        /// <summary>
        /// Gets the basis of vat4.
        /// </summary>
        /// <value>The basis of vat4.</value>
        public string Basis_of_vat4 {
            get { return AsString(69); }
        }

        /// <summary>
        /// Gets the amount of vat1.
        /// </summary>
        /// <value>The amount of vat1.</value>
        [AdminDBName("MOMSBEL1")]
        public string Amount_of_vat1 {
            get { return AsString(70); }
        }

        /// <summary>
        /// Gets the amount of vat2.
        /// </summary>
        /// <value>The amount of vat2.</value>
        [AdminDBName("MOMSBEL2")]
        public string Amount_of_vat2 {
            get { return AsString(71); }
        }

        /// <summary>
        /// Gets the amount of vat3.
        /// </summary>
        /// <value>The amount of vat3.</value>
        [AdminDBName("MOMSBEL3")]
        public string Amount_of_vat3 {
            get { return AsString(72); }
        }

        /// <summary>
        /// Gets the amount of vat4.
        /// </summary>
        /// <value>The amount of vat4.</value>
        [AdminDBName("MOMSBEL4")]
        public string Amount_of_vat4 {
            get { return AsString(73); }
        }

        /// <summary>
        /// Gets the penalty interest rate.
        /// </summary>
        /// <value>The penalty interest rate.</value>
        public string Penalty_interest_rate {
            get { return AsString(74); }
        }

        /// <summary>
        /// Gets the customer demand account.
        /// </summary>
        /// <value>The customer demand account.</value>
        public string Customer_demand_account {
            get { return AsString(75); }
        }

        /// <summary>
        /// Gets the cargo account.
        /// </summary>
        /// <value>The cargo account.</value>
        public string Cargo_account {
            get { return AsString(76); }
        }

        /// <summary>
        /// Gets the dispatch fee account.
        /// </summary>
        /// <value>The dispatch fee account.</value>
        public string Dispatch_fee_account {
            get { return AsString(77); }
        }

        /// <summary>
        /// Gets the 2 balance.
        /// </summary>
        /// <value>The 2 balance.</value>
        public string Balance2 {
            get { return AsString(78); }
        }

        /// <summary>
        /// Gets the original invoice number if applicable.
        /// </summary>
        /// <value>The original invoice number.</value>
        public string Number_of_original_invoice {
            get { return AsString(80); }
        }

        /// <summary>
        /// Gets the vat1 account.
        /// </summary>
        /// <value>The vat1 account.</value>
        public string Vat1_account {
            get { return AsString(81); }
        }

        /// <summary>
        /// Gets the vat2 account.
        /// </summary>
        /// <value>The vat2 account.</value>
        public string Vat2_account {
            get { return AsString(82); }
        }

        /// <summary>
        /// Gets the vat3 account.
        /// </summary>
        /// <value>The vat3 account.</value>
        public string Vat3_account {
            get { return AsString(83); }
        }

        /// <summary>
        /// Gets the vat4 account.
        /// </summary>
        /// <value>The vat4 account.</value>
        public string Vat4_account {
            get { return AsString(84); }
        }

        /// <summary>
        /// Gets the round off account.
        /// </summary>
        /// <value>The round off account.</value>
        public string Round_off_account {
            get { return AsString(85); }
        }

        /// <summary>
        /// Gets the discount account.
        /// </summary>
        /// <value>The discount account.</value>
        public string Discount_account {
            get { return AsString(86); }
        }

        /// <summary>
        /// Gets or sets the customer invoice vat1 number.
        /// </summary>
        /// <value>The customer invoice vat1 number.</value>
        [AdminDBName("MOMSREGNR")]
        [AdminLength(20)]
        public string Customer_invoice_vat_number {
            get { return AsString(87); }
            set { SetAsString(87, value); }
        }

        /// <summary>
        /// Gets the summary invoice.
        /// </summary>
        /// <value>The summary invoice.</value>
        public string Summary_invoice {
            get { return AsString(88); }
        }

        /// <summary>
        /// Gets the eu account for quarterly.
        /// </summary>
        /// <value>The eu account for quarterly.</value>
        public string Eu_account_for_quarterly {
            get { return AsString(89); }
        }

        /// <summary>
        /// Gets the eu third part trade.
        /// </summary>
        /// <value>The eu third part trade.</value>
        public string Eu_third_part_trade {
            get { return AsString(90); }
        }

        /// <summary>
        /// Gets the invoice work by contract sent.
        /// </summary>
        /// <value>The invoice work by contract sent.</value>
        public string Invoice_work_by_contract_sent {
            get { return AsString(91); }
        }

        /// <summary>
        /// Gets the invoice work by contract done.
        /// </summary>
        /// <value>The invoice work by contract done.</value>
        public string Invoice_work_by_contract_done {
            get { return AsString(92); }
        }

        /// <summary>
        /// Gets the save text.
        /// </summary>
        /// <value>The save text.</value>
        public string Save_text {
            get { return AsString(93); }
        }

        /// <summary>
        /// Gets the extra document printed.
        /// </summary>
        /// <value>The extra document printed.</value>
        public string Extra_document_printed {
            get { return AsString(94); }
        }

        /// <summary>
        /// Gets the book order.
        /// </summary>
        /// <value>The book order.</value>
        public string Book_order {
            get { return AsString(95); }
        }

        /// <summary>
        /// Gets the gross.
        /// </summary>
        /// <value>The gross.</value>
        public string Gross {
            get { return AsString(96); }
        }

        /// <summary>
        /// Gets the net.
        /// </summary>
        /// <value>The net.</value>
        public string Net {
            get { return AsString(97); }
        }

        /// <summary>
        /// Gets the excluding of vat1.
        /// </summary>
        /// <value>The excluding of vat1.</value>
        public string Excluding_of_vat {
            get { return AsString(98); }
        }

        /// <summary>
        /// Gets the vat amount.
        /// </summary>
        /// <value>The vat amount.</value>
        public string Vat_amount {
            get { return AsString(99); }
        }

        /// <summary>
        /// Gets the contribution margin.
        /// </summary>
        /// <value>The contribution margin.</value>
        public string Contribution_margin {
            get { return AsString(100); }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value {
            get { return AsString(101); }
        }

        /// <summary>
        /// Gets the type in text.
        /// </summary>
        /// <value>The type in text.</value>
        public string Type_in_text {
            get { return AsString(102); }
        }

        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public string Rows {
            get { return AsString(103); }
        }

        /// <summary>
        /// Gets or sets the n rows.
        /// </summary>
        /// <value>The n rows.</value>
        public int Nrows {
            get { return AsInteger(104); }
            set { SetAsDouble(104, value); }
        }

        /// <summary>
        /// Gets or sets the local remark field.
        /// </summary>
        [AdminDBName("LOKALANM")]
        [AdminLength(120)]
        [Display(Name = "Kommentar")]
        public string Local_remark {
            get { return AsString(105); }
            set { SetAsString(105, value); }
        }

        /// <summary>
        /// Gets the credit invoice copy number.
        /// </summary>
        /// <value>The credit invoice copy number.</value>
        public string Credit_invoice_copy_number {
            get { return AsString(106); }
        }

        /// <summary>
        /// Gets the credit invoice copy what.
        /// </summary>
        /// <value>The credit invoice copy what.</value>
        public string Credit_invoice_copy_what {
            get { return AsString(107); }
        }

        /// <summary>
        /// Gets or sets the eanloc.
        /// </summary>
        /// <value>The eanloc.</value>
        [AdminDBName("EANLOC")]
        [Display(Name = "Eanlok")]
        public string Eanloc {
            get { return AsString(108); }
            set { SetAsString(108, value); }
        }

        /// <summary>
        /// Sets or gets the delivery eanloc.
        /// </summary>
        [AdminDBName("LEVEANLOC")]
        [Display(Name = "Leverans eanlok")]
        public string Delivery_eanloc {
            get { return AsString(109); }
            set { SetAsString(109, value); }
        }

        /// <summary>
        /// Gets or sets the dispatcher.
        /// </summary>
        /// <value>The dispatcher.</value>
        [AdminDBName("SPEDITOR")]
        [AdminLength(7)]
        [Display(Name = "Speditör")]
        public string Dispatcher {
            get { return AsString(110); }
            set { SetAsString(110, value); }
        }

        /// <summary>
        /// Gets the credit note storage affect.
        /// </summary>
        /// <value>The credit note storage affect.</value>
        public string Credit_note_storage_affect {
            get { return AsString(111); }
        }

        /// <summary>
        /// Gets the OCR in value.
        /// </summary>
        /// <value>The ocr number.</value>
        [AdminDBName("OCRNR")]
        [Display(Name = "OCR")]
        public string Ocr_number {
            get { return AsString(112); }
        }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        [AdminDBName("LANDKOD")]
        [AdminLength(4)]
        [Display(Name = "Landskod")]
        public string Code_of_country {
            get { return AsString(113); }
            set { SetAsString(113, value); }
        }

        /// <summary>
        /// Gets or sets the vendor country code.
        /// </summary>
        [AdminDBName("LEVLANDKOD")]
        [AdminLength(4)]
        [Display(Name = "Lev landskod")]
        public string Delivery_code_of_country {
            get { return AsString(114); }
            set { SetAsString(114, value); }
        }

        /// <summary>
        /// Gets the invoice base.
        /// </summary>
        /// <value>The invoice base.</value>
        public string Invoice_base {
            get { return AsString(115); }
        }

        /// <summary>
        /// Gets or sets contractnr.
        /// </summary>
        [AdminDBName("KONTRAKTNR")]
        [AdminLength(15)]
        [Display(Name = "Kontraktsnummer")]
        public string Contractnr {
            get { return AsString(116); }
            set { SetAsString(116, value); }
        }

        /// <summary>
        /// Gets the total shipping weight.
        /// </summary>
        /// <value>The total shipping weight.</value>
        public string Tot_shipwt {
            get { return AsString(117); }
        }

        /// <summary>
        /// Gets the document date3.
        /// </summary>
        /// <value>The document date3.</value>
        public DateTime Document_date3 {
            get { return AsDateTime(118); }
        }

        /// <summary>
        /// Gets the buildservice.
        /// </summary>
        /// <value>The buildservice.</value>
        public string Buildservice {
            get { return AsString(119); }
        }

        /// <summary>
        /// Gets the last payment.
        /// </summary>
        /// <value>The last payment.</value>
        public string Last_payment {
            get { return AsString(120); }
        }

        /// <summary>
        /// Gets the cash receipt.
        /// </summary>
        /// <value>The cash receipt.</value>
        public string Cash_receipt {
            get { return AsString(121); }
        }

        /// <summary>
        /// Not used in offer.
        /// </summary>
        /// <value>The stock ship ver date.</value>
        [Obsolete("Not used in offer")]
        public DateTime Stock_ship_ver_date {
            get { return AsDateTime(122); }
        }

        /// <summary>
        /// Gets the reduced general pension fee.
        /// </summary>
        /// <value>The reduced general pension fee.</value>
        public string Reduced_general_pension_fee {
            get { return AsString(123); }
        }

        /// <summary>
        /// Gets the created invcom.
        /// </summary>
        /// <value>The created invcom.</value>
        public string Created_invcom {
            get { return AsString(124); }
        }

        /// <summary>
        /// Gets the created send.
        /// </summary>
        /// <value>The created send.</value>
        public string Created_send {
            get { return AsString(125); }
        }

        /// <summary>
        /// Gets the created received.
        /// </summary>
        /// <value>The created received.</value>
        public string Created_received {
            get { return AsString(126); }
        }

        /// <summary>
        /// Gets the tax reduction included.
        /// </summary>
        /// <value>The tax reduction included.</value>
        public string Tax_reduction_included {
            get { return AsString(127); }
        }

        /// <summary>
        /// Gets the tax reduction manually.
        /// </summary>
        /// <value>The tax reduction manually.</value>
        public string Tax_reduction_manually {
            get { return AsString(128); }
        }

        /// <summary>
        /// Gets the tax reduction tax basis.
        /// </summary>
        /// <value>The tax reduction tax basis.</value>
        public string Tax_reduction_tax_basis {
            get { return AsString(129); }
        }

        /// <summary>
        /// Gets the tax reduction.
        /// </summary>
        /// <value>The tax reduction.</value>
        public string Tax_reduction {
            get { return AsString(130); }
        }

        /// <summary>
        /// Gets the tax reduction number of persons.
        /// </summary>
        /// <value>The tax reduction number of persons.</value>
        public string Tax_reduction_number_of_persons {
            get { return AsString(131); }
        }

        /// <summary>
        /// Gets the tax reduction building work.
        /// </summary>
        /// <value>The tax reduction building work.</value>
        public string Tax_reduction_building_work {
            get { return AsString(132); }
        }

        /// <summary>
        /// Gets the tax reduction housing cooperative identity number.
        /// </summary>
        /// <value>The tax reduction housing cooperative identity number.</value>
        public string Tax_reduction_housing_cooperative_identity_number {
            get { return AsString(133); }
        }

        /// <summary>
        /// Gets the tax reduction description of property.
        /// </summary>
        /// <value>The tax reduction description of property.</value>
        public string Tax_reduction_description_of_property {
            get { return AsString(134); }
        }

        /// <summary>
        /// Gets the tax reduction amount to pay.
        /// </summary>
        /// <value>The tax reduction amount to pay.</value>
        public string Tax_reduction_amount_to_pay {
            get { return AsString(135); }
        }

        /// <summary>
        /// Gets the agreement date type.
        /// </summary>
        /// <value>The agreement date type.</value>
        public string Agreement_date_type {
            get { return AsString(136); }
        }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        public DateTime Timestamp {
            get { return AsTimeStamp(137); }
        }

        /// <summary>
        /// Gets the customer reference sign.
        /// </summary>
        /// <value>The customer reference sign.</value>
        public string Customer_reference_sign {
            get { return AsString(138); }
        }

        /// <summary>
        /// Gets the delivery id.
        /// </summary>
        /// <value>The delivery id.</value>
        public string Delivery_id {
            get { return AsString(139); }
        }

        /// <summary>
        /// Gets the customer order number.
        /// </summary>
        [AdminDBName("ERORDER")]
        public string Customer_order_number
        {
            get { return AsString(28); }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Deletes the given row
        /// </summary>
        /// <param name="theRow">The row to delete</param>
        /// <exception cref="System.IndexOutOfRangeException">Thrown if the requested row isn't available in Rows</exception>
        public virtual void DeleteRow(OfferRow theRow)
        {
            int removeRowIndex = Array.IndexOf(this.rows, theRow);

            if (removeRowIndex < 0)
            {
                throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
            }

            this.DeleteChildRow(removeRowIndex);

            List<OfferRow> theRows = rows.ToList<OfferRow>();
            theRows.Remove(theRow);
            this.rows = theRows.ToArray();
        }

        /// <summary>
        /// Loads the rows from the Adk library and exposes them in the rows property.
        /// </summary>
        public virtual void LoadRows()
        {
            int childCount = 0;
            int rowDataFieldIdx = 0;
            string parentDoc = string.Empty;

            List<OfferRow> theRows = new List<OfferRow>();

            GetChildRowData(out childCount, out rowDataFieldIdx, out parentDoc);

            for (int rowIndex = 0; rowIndex < childCount; rowIndex++)
            {
                int childStructurePtr = 0;

                AdkNet4Wrapper.Api.AdkGetData(this.adkstruct, rowDataFieldIdx, rowIndex, ref childStructurePtr);

                OfferRow onerow = new OfferRow(childStructurePtr);
                
                theRows.Add(onerow);
            }

            this.rows = theRows.ToArray();
        }

        #endregion
    }
}
