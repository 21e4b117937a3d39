/*
 * A plain copy of one article register entry, with the same properties as
 * BELNOLIO.Adk.Models.Article, so that it stays readable after the ADK record is closed.
 * ArticleController.GetArticle_FromVismaModel fills it and ConvertToBelnolioAdkArticle turns it back.
 */
using System;

namespace BildDokument.Models
{
    /// <summary>
    /// Every property is a plain auto-property with no checks, so one that the filler leaves unset
    /// keeps its default: null for strings, 0 for numbers and false for bools. Only the last five
    /// are nullable, so only they can tell an unset value apart from a zero date, a zero quantity
    /// or a false flag.
    /// </summary>
    public class ArticleModel
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Name_x { get; set; }
        public string Short_name { get; set; }
        public string Group { get; set; }
        public string Accounting_code { get; set; }
        public bool Stock_goods { get; set; }
        public string Unit_code { get; set; }
        public string Sort_order { get; set; }
        /// <summary>
        /// Stock quantities are doubles, while BookingInfo works in decimal, so BookingHelper.Get
        /// casts the available figure it is given. If that figure comes from these two properties,
        /// 10 in stock with 3 reserved gives 7, and each open booking, taken in date order, then
        /// adds its remaining quantity to it.
        /// </summary>
        public double Quantity_in_stock { get; set; }
        public double Quantity_reserved { get; set; }
        public double Minimum_order { get; set; }
        public double Maximum_order { get; set; }
        public double Time_of_delivery { get; set; }
        public string Place_in_stock { get; set; }
        public double Weight { get; set; }
        public double Volume { get; set; }
        public string Supplier_number { get; set; }
        public string Land_of_origin { get; set; }
        public string Export_code { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Document_path { get; set; }
        public bool Closing_flag { get; set; }
        public double Estimated_cargo_fee { get; set; }
        public double Estimated_other { get; set; }
        public double Estimated_purchase_price { get; set; }
        public double Estimated_total_purchase_price { get; set; }
        public string Price_list { get; set; }
        public double Price { get; set; }
        public double Disposable_in_stock { get; set; }
        public string Turnover_rate { get; set; }
        public double Contribution_degree_last_year { get; set; }
        public double Contribution_degree_parcel_last_year { get; set; }
        public double Contribution_degree_parcel_this_year { get; set; }
        public double Contribution_degree_this_year { get; set; }
        public double Contribution_degree_total_last_year { get; set; }
        public double Contribution_degree_total_this_year { get; set; }
        public double Contribution_margin_last_year { get; set; }
        public double Contribution_margin_parcel_last_year { get; set; }
        public double Contribution_margin_parcel_this_year { get; set; }
        public double Contribution_margin_this_year { get; set; }
        public double Contribution_margin_total_last_year { get; set; }
        public double Contribution_margin_total_this_year { get; set; }
        public string Bar_code { get; set; }
        public double Bar_code_type { get; set; }
        public bool Parcel { get; set; }
        public string Type { get; set; }
        public bool Webshop { get; set; }
        public string Image_path { get; set; }
        public string Land_of_origin_code { get; set; }
        public string Type_of_article { get; set; }
        public bool Inactive { get; set; }
        public string Tax_reduction_types_id { get; set; }
        /// <summary>
        /// ArticleNumber, ArticleName and Active are separate from Number, Name and Inactive. No
        /// code here keeps each pair in step, so whoever fills or changes the model must set both
        /// halves of a pair wherever both are read.
        /// </summary>
        public string ArticleNumber { get; set; }
        public string ArticleName { get; set; }
        public bool Active { get; set; }
        public string TMPINVANT { get; set; }
        /// <summary>
        /// A null here is a state of its own, distinct from DateTime.MinValue, 0 or false. Readers
        /// must check HasValue before reading Value, because Value throws when the property is
        /// null.
        /// </summary>
        public DateTime? TMPINVDAT { get; set; }
        public double? TMPILAGER { get; set; }
        public DateTime? PRISAENDAT { get; set; }
        public DateTime? INVFLG { get; set; }
        public bool? BAKDAT { get; set; }
    }
}
