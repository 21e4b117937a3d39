/*
 * Exposes the settings row of the Prm2 ADK table as typed, read-only properties, grouped as VAT
 * rates and fee limits, invoice and customer defaults, number series, default bookkeeping
 * accounts, member register settings and free category columns. Every property reads one fixed
 * column index, 0 to 91, through the AdkModel helper that matches its type: AsDouble, AsString or
 * AsBoolean. No property has a setter, so callers can read these settings through this class but
 * cannot change them.
 */
using BELNOLIO.Adk;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Visma Database Prm
    /// </summary>
    public class Prm2
        :
        AdkModel
    {
        /// <summary>
        /// Binds the instance to AdkTables.Prm2. Unlike Language, ProfitCentre and TermsOfPayment,
        /// this constructor assigns no AdkSortOrder.
        /// </summary>
        public Prm2() : base(AdkTables.Prm2)
        { }

        // Momsformulär
        #region Other Column
        public double Vat1 { get { return AsDouble(0); } }
        /// <summary>
        /// Indexes follow declaration order with no gaps, so inserting or moving a property means
        /// renumbering every index after it. Vat1 to Vat4 take columns 0 to 3 as doubles.
        /// </summary>
        public double Vat2 { get { return AsDouble(1); } }
        public double Vat3 { get { return AsDouble(2); } }
        public double Vat4 { get { return AsDouble(3); } }
        /// <summary>
        /// Norm is column 4. The three default VAT codes for cargo, dispatch and demand fees follow
        /// at 5 to 7 and are read as strings, not as rates.
        /// </summary>
        public string Norm { get { return AsString(4); } }
        public string Default_vatcode_cargo_fee { get { return AsString(5); } }
        public string Default_vatcode_dispatch_fee { get { return AsString(6); } }
        public string Default_vatcode_demand_fee { get { return AsString(7); } }
        /// <summary>
        /// The dispatch-fee limit comes first at 8 and the cargo-fee limit at 9, the reverse of the
        /// fee-code order above.
        /// </summary>
        public double Limit_dispatch_fee { get { return AsDouble(8); } }
        public double Limit_cargo_fee { get { return AsDouble(9); } }

        // Faktura defaultvärden
        public string Default_pricelist { get { return AsString(10); } }
        /// <summary>
        /// Invoice and customer defaults fill columns 10 to 35. The flags use AsBoolean, while the
        /// price list, terms, delivery way, category, seller, district and dispatcher stay string
        /// codes.
        /// </summary>
        public bool Default_cust_export { get { return AsBoolean(11); } }
        public bool Default_cust_eu_customer { get { return AsBoolean(12); } }
        public string Default_cust_payment_terms { get { return AsString(13); } }
        public string Default_cust_delivery_terms { get { return AsString(14); } }
        public string Default_cust_delivery_way { get { return AsString(15); } }
        /// <summary>
        /// The default credit limit, column 16, is the only numeric value among the customer
        /// defaults at 11 to 28.
        /// </summary>
        public double Default_cust_credit_limit { get { return AsDouble(16); } }
        public string Default_cust_category { get { return AsString(17); } }
        public string Default_cust_seller { get { return AsString(18); } }
        public string Default_cust_district { get { return AsString(19); } }
        public bool Default_cust_interest_invoice { get { return AsBoolean(20); } }
        public bool Default_cust_reminder { get { return AsBoolean(21); } }
        public bool Default_cust_demand_fee { get { return AsBoolean(22); } }
        public bool Default_cust_do_not_create_backorder { get { return AsBoolean(23); } }
        public bool Default_cust_dispatch_fee { get { return AsBoolean(24); } }
        public bool Default_cust_summary_invoice { get { return AsBoolean(25); } }
        public bool Default_cust_cargo_fee { get { return AsBoolean(26); } }
        public string Default_cust_dispatcher { get { return AsString(27); } }
        public bool Default_cust_address_to_booking { get { return AsBoolean(28); } }
        public string Default_ooi_our_reference_name { get { return AsString(29); } }
        /// <summary>
        /// Excluding VAT, dispatch is at 30 and cargo at 31. Including VAT the order flips, with
        /// cargo at 32 and dispatch at 33, so pair these by name, not by position.
        /// </summary>
        public double Default_ooi_dispatch_fee { get { return AsDouble(30); } }
        public double Default_ooi_cargo_fee { get { return AsDouble(31); } }
        public double Default_ooi_cargo_fee_incl_vat { get { return AsDouble(32); } }
        public double Default_ooi_dispatch_fee_incl_vat { get { return AsDouble(33); } }
        public bool Default_invoice_credit_note_storage_affect { get { return AsBoolean(34); } }
        /// <summary>
        /// Offer validity, column 35, is read as a double, not a date.
        /// </summary>
        public double Default_offer_valid_time { get { return AsDouble(35); } }

        // Prm-modulen - Nummerserier
        public string Next_customer_no { get { return AsString(36); } }
        /// <summary>
        /// The number series at 36 to 38 are strings holding the next customer, supplier and
        /// article number as stored. This class does not advance them.
        /// </summary>
        public string Next_supplier_no { get { return AsString(37); } }
        public string Next_article_no { get { return AsString(38); } }

        // Prm-modulen - Bokföring
        public string Default_account_cash { get { return AsString(39); } }
        /// <summary>
        /// Default bookkeeping accounts run from 39 to 69, each read as a string.
        /// </summary>
        public string Default_account_pgiro { get { return AsString(40); } }
        public string Default_account_bgiro { get { return AsString(41); } }
        
        public string Default_account_customer_claim { get { return AsString(42); } }
        public string Default_account_vat_in { get { return AsString(43); } }
        public string Default_account_suppl_debt { get { return AsString(44); } }
        /// <summary>
        /// The four VAT accounts at 45 to 48 are numbered like the Vat1 to Vat4 rates at 0 to 3.
        /// </summary>
        public string Default_account_vat1 { get { return AsString(45); } }
        public string Default_account_vat2 { get { return AsString(46); } }
        public string Default_account_vat3 { get { return AsString(47); } }
        public string Default_account_vat4 { get { return AsString(48); } }
        public string Default_account_sales { get { return AsString(49); } }
        /// <summary>
        /// Export and EU variants sit apart from their base accounts. Sales export is at 50 but
        /// sales EU at 63; discount export is at 61 and discount EU at 66.
        /// </summary>
        public string Default_account_sales_export { get { return AsString(50); } }
        public string Default_account_round { get { return AsString(51); } }
        public string Default_account_disp_fee { get { return AsString(52); } }
        public string Default_account_disp_fee_export { get { return AsString(53); } }
        public string Default_account_cargo_fee { get { return AsString(54); } }
        public string Default_account_cargo_fee_exp { get { return AsString(55); } }
        public string Default_account_discount { get { return AsString(56); } }
        public string Default_account_cust_interest { get { return AsString(57); } }
        public string Default_account_demand_fee { get { return AsString(58); } }
        public string Default_account_demand_fee_export { get { return AsString(59); } }
        public string Default_account_sup_inv_cargo_fee { get { return AsString(60); } }
        public string Default_account_disount_export { get { return AsString(61); } }
        public string Default_account_currency_adj { get { return AsString(62); } }
        public string Default_account_sales_eu { get { return AsString(63); } }
        public string Default_account_disp_fee_eu { get { return AsString(64); } }
        public string Default_account_cargo_fee_eu { get { return AsString(65); } }
        public string Default_account_discount_eu { get { return AsString(66); } }
        public string Default_account_payment_fee { get { return AsString(67); } }
        public string Default_account_vat_eu { get { return AsString(68); } }
        public string Default_account_debt_deliv_note { get { return AsString(69); } }

        // Prm-modulen -  Medlemsregister
        public string Default_member_category { get { return AsString(70); } }

        /// <summary>
        /// Member register settings are the default member category at 70 and the
        /// Member_pnr_check_active flag at 71.
        /// </summary>
        public bool Member_pnr_check_active { get { return AsBoolean(71); } }

        // Prm-modulen - Fria kolumner
        public bool Free_cat1_active { get { return AsBoolean(72); } }
        /// <summary>
        /// Free category n has its active flag at column 71 + n and its name at 81 + n. For
        /// example, Free_cat3 reads flag 74 and name 84.
        /// </summary>
        public bool Free_cat2_active { get { return AsBoolean(73); } }
        public bool Free_cat3_active { get { return AsBoolean(74); } }
        public bool Free_cat4_active { get { return AsBoolean(75); } }
        public bool Free_cat5_active { get { return AsBoolean(76); } }
        public bool Free_cat6_active { get { return AsBoolean(77); } }
        public bool Free_cat7_active { get { return AsBoolean(78); } }
        public bool Free_cat8_active { get { return AsBoolean(79); } }
        public bool Free_cat9_active { get { return AsBoolean(80); } }
        public bool Free_cat10_active { get { return AsBoolean(81); } }

        public string Free_cat1_name { get { return AsString(82); } }
        public string Free_cat2_name { get { return AsString(83); } }
        public string Free_cat3_name { get { return AsString(84); } }
        public string Free_cat4_name { get { return AsString(85); } }
        public string Free_cat5_name { get { return AsString(86); } }
        public string Free_cat6_name { get { return AsString(87); } }
        public string Free_cat7_name { get { return AsString(88); } }
        public string Free_cat8_name { get { return AsString(89); } }
        public string Free_cat9_name { get { return AsString(90); } }
        /// <summary>
        /// Column 91 is the last one this class reads.
        /// </summary>
        public string Free_cat10_name { get { return AsString(91); } }
        #endregion
    }
}
