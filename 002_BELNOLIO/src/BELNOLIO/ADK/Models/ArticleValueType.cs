/*
 * Gives each field of the article table a named zero-based position, so code can pick a field by
 * name instead of a bare integer. The values run from 0 to 75 without gaps. Type is the one extra
 * name: it reuses 70 and takes no slot of its own, so 77 names cover 76 positions. A new field
 * added at the end would take 76.
 */
namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Field numbers of the article table (AdkTables.Article), in the order AdkFields lists them.
    /// Type and Type_of_article are the same field (ARTTYP).
    /// </summary>
    public static class ArticleValueType
    {
        /// <summary>
        /// Numbering starts at zero, so a constant can index directly into any sequence ordered
        /// like the field list. Number is the first slot and Timestamp at 75 is the last.
        /// </summary>
        public const int Number = 0;
        public const int Name = 1;
        public const int Name_x = 2;
        public const int Short_name = 3;
        public const int Article_group = 4;
        public const int Accounting_code = 5;
        public const int Stock_goods = 6;
        public const int Unit_code = 7;
        public const int Sort_order = 8;
        public const int Quantity_in_stock = 9;
        public const int Quantity_reserved = 10;
        public const int Order_point = 11;
        public const int Minimum_order = 12;
        public const int Maximum_order = 13;
        public const int Ordered_quantity = 14;
        public const int Time_of_delivery = 15;
        public const int Place_in_stock = 16;
        public const int Weight = 17;
        public const int Volume = 18;
        public const int Supplier_number = 19;
        public const int Invoice_date = 20;
        public const int Inventory_date = 21;
        /// <summary>
        /// Positions 32 to 37 hold three measures: turnover, quantity and contribution margin. Each
        /// comes as a this-year then last-year pair, e.g. turnover is 32 and 33.
        /// </summary>
        public const int Inventory_quantity = 22;
        public const int Inventory_difference = 23;
        public const int Inventory_accumulate = 24;
        public const int Last_purchase_price = 25;
        public const int Note_of_outstanding_articles = 26;
        public const int Land_of_origin = 27;
        public const int Export_code = 28;
        public const int Remark1 = 29;
        public const int Remark2 = 30;
        public const int Document_path = 31;
        public const int Accumulated_turnover_this_year = 32;
        public const int Accumulated_turnover_last_year = 33;
        public const int Accumulated_quantity_this_year = 34;
        public const int Accumulated_quantity_last_year = 35;
        public const int Contribution_margin_this_year = 36;
        public const int Contribution_margin_last_year = 37;
        public const int Closing_flag = 38;
        /// <summary>
        /// From 49 to 60 the same three measures repeat, split into parcel and total variants.
        /// Within each measure the order is parcel this year, total this year, parcel last year,
        /// total last year, e.g. quantity runs 53 to 56.
        /// </summary>
        public const int Estimated_purchase_price = 39;
        public const int Estimated_cargo_fee = 40;
        public const int Estimated_other = 41;
        public const int Stock_value = 42;
        public const int Stock_value_inactive = 43;
        public const int Price_list = 44;
        public const int Price = 45;
        public const int Estimated_toal_purchase_price = 46;
        public const int Disposable_in_stock = 47;
        public const int Turnover_rate = 48;
        public const int Accumulate_turnover_parcel_this_year = 49;
        public const int Accumulate_turnover_total_this_year = 50;
        /// <summary>
        /// The contribution degree block groups by year instead: plain, parcel and total for this
        /// year (61 to 63), then the same three for last year (64 to 66).
        /// </summary>
        public const int Accumulate_turnover_parcel_last_year = 51;
        public const int Accumulate_turnover_total_last_year = 52;
        public const int Accumulated_quantity_parcel_this_year = 53;
        public const int Accumulated_quantity_total_this_year = 54;
        public const int Accumulated_quantity_parcel_last_year = 55;
        public const int Accumulated_quantity_total_last_year = 56;
        public const int Contribution_margin_parcel_this_year = 57;
        public const int Contribution_margin_total_this_year = 58;
        public const int Contribution_margin_parcel_last_year = 59;
        public const int Contribution_margin_total_last_year = 60;
        public const int Contribution_degree_this_year = 61;
        public const int Contribution_degree_parcel_this_year = 62;
        public const int Contribution_degree_total_this_year = 63;
        public const int Contribution_degree_last_year = 64;
        public const int Contribution_degree_parcel_last_year = 65;
        public const int Contribution_degree_total_last_year = 66;
        public const int Bar_code = 67;
        public const int Bar_code_type = 68;
        public const int Parcel = 69;
        public const int Type_of_article = 70;
        public const int Webshop = 71;
        public const int Image_path = 72;
        public const int Land_of_origin_code = 73;
        /// <summary>
        /// Defined from Type_of_article, not from a literal, so both names stay equal (70) if that
        /// value changes. Because it adds no number, Inactive still directly follows
        /// Land_of_origin_code (73) at 74.
        /// </summary>
        public const int Type = Type_of_article;
        public const int Inactive = 74;
        public const int Timestamp = 75;
    }
}
