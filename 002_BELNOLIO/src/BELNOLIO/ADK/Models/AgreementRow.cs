using System;
using AdkNet4Wrapper;
namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// An agreement row is a represents a row on an invoice or an invoice.
    /// </summary>
    public class AgreementRow : AdkRowModel
    {


        public AgreementRow(int rowpointer) : base(AdkTables.AgreementRows, rowpointer) { }      
      #region Helper methods
      /// <summary>
      /// Helper for Quantity1.
      /// 
      /// The quantity delivered of the row.
      /// </summary>
      public double QuantityDelivered
      {
        get { return Quantity1; }
        set { Quantity1 = value; }
      }

    /// <summary>
    /// Helper for Quantity 2. 
    /// 
    /// The quantity ordered in the row.
    /// </summary>
    public double QuantityOrdered
    {
      get { return Quantity2; }
      set { Quantity2 = value; }
    }

    /// <summary>
    /// Indicates if the row is an article row.
    /// </summary>
    public bool IsArticleRow
    {
      get { return (string.IsNullOrEmpty(Type_of_row)); }
    }
    #endregion

    /// <summary>
    /// The article number of the row.
    /// </summary>
    public string Article_number
    {
      get { return AsString(0); }
      set { SetAsString(0, value); }
    }

    /// <summary>
    /// The article name of the row.
    /// </summary>
    public string Article_name
    {
      get { return AsString(14); }
      set { SetAsString(14, value); }
    }

    #region NotSupported

    /// <summary>
    /// The supplier article number of the row.
    /// </summary>
    public string Supplier_article_number
    {
      get { return AsString(1); }
    }

    /// <summary>
    /// The quantity delivered of the row.
    /// </summary>
    public double Quantity1
    {
      get { return AsDouble(2); }
      set { SetAsDouble(2, value); }
    }

    /// <summary>
    /// The quantity ordered in the row.
    /// </summary>
    public double Quantity2
    {
      get { return AsDouble(3); }
      set { SetAsDouble(3, value); }
    }

    /// <summary>
    /// The quantity remaining. 
    /// 
    /// Only necessary when you need the remaining quantity registered in the row.
    /// </summary>
    public double Quantity3
    {
      get { return AsDouble(4); }
      set { SetAsDouble(4, value); }
    }

    /// <summary>
    /// The price of each row in the current currency.
    /// </summary>
    public double Price_each_current_currency
    {
      get { return AsDouble(5); }
      set { SetAsDouble(5, value); }
    }

    /// <summary>
    /// The second price. 
    /// 
    /// Only necessary when you need to register two prices for the row.
    /// </summary>
    public double Price2
    {
      get { return AsDouble(6); }
      set { SetAsDouble(6, value); }
    }

    /// <summary>
    /// The discount of the row.
    /// </summary>
    public double Discount
    {
      get { return AsDouble(7); }
      set { SetAsDouble(7, value); }
    }

    /// <summary>
    /// The amount discount flag. 
    /// 
    /// If false, discount percentage is used. When true, discount in current currency is used.
    /// </summary>
    public bool Amount_discount_flag
    {
      get { return AsBoolean(8); }
      set { SetAsBoolean(8, value); }
    }

    /// <summary>
    /// The total amount of the row in the current currency (price excluded vat * number of units = amount).
    /// </summary>
    public double Amount_current_currency
    {
      get { return AsDouble(9); }
      set { SetAsDouble(9, value); }
    }

    /// <summary>
    /// The total amount of the row in domestic currency.
    /// </summary>
    public double Amount_domestic_currency
    {
      get { return AsDouble(10); }
      set { SetAsDouble(10, value); }
    }

    /// <summary>
    /// The account number of the row.
    /// </summary>
    public string Account_number
    {
      get { return AsString(11); }
      set { SetAsString(11, value); }
    }    

    /// <summary>
    /// The profit centre for the row.
    /// </summary>
    public string Profit_centre
    {
      get { return AsString(12); }
      set { SetAsString(12, value); }
    }

    /// <summary>
    /// The project code for the row.
    /// </summary>
    public string Project
    {
      get { return AsString(13); }
      set { SetAsString(13, value); }
    }

    /// <summary>
    /// The text for the row.
    /// </summary>
    public string Text
    {
      get { return AsString(14); }
      set { SetAsString(14, value); }
    }

    /// <summary>
    /// The unit of the row.
    /// </summary>
    public string Unit
    {
      get { return AsString(15); }
      set { SetAsString(15, value); }
    }

    /// <summary>
    /// The vat code of the row.
    /// </summary>
    public string Vat_code
    {
      get { return AsString(16); }
      set { SetAsString(16, value); }
    }

    /// <summary>
    /// A note about outstanding orders.
    /// </summary>
    public bool Note_of_outstanding_orders
    {
      get { return AsBoolean(17); }
      set { SetAsBoolean(17, value); }
    }

    /// <summary>
    /// The second date of the row. 
    /// 
    /// The first date being the date of the invoice etc.
    /// </summary>
    public DateTime Date2
    {
      get { return AsDateTime(18); }
      set { SetAsDate(18, value); }
    }

    /// <summary>
    /// The type of row. This field is blank when the row is an article row.
    /// </summary>
    public string Type_of_row
    {
      get { return AsString(19); }
      set { SetAsString(19, value); }
    }

    /// <summary>
    /// The contribution degree.
    /// </summary>
    public double Contribution_degree
    {
      get { return AsDouble(20); }
    }

    /// <summary>
    /// The contribution margin.
    /// </summary>
    public Double Contribution_margin
    {
      get { return AsDouble(21); }
    }

    /// <summary>
    /// Print the row text.
    /// </summary>
    public bool Print
    {
      get { return AsBoolean(22); }
      set { SetAsBoolean(22, value); }
    }

    /// <summary>
    /// Print row text2.
    /// </summary>
    public bool Print2
    {
      get { return AsBoolean(23); }
      set { SetAsBoolean(23, value); }
    }

    /// <summary>
    /// The barcode of the row.
    /// </summary>
    public string Bar_code
    {
      get { return AsString(25); }
    }

    /// <summary>
    /// The third date of the row. 
    /// 
    /// "First" and "second" date are respectively the date of the invoice and the delivery date.
    /// </summary>
    public DateTime Date3
    {
      get { return AsDateTime(26); }
      set { SetAsDate(26, value); }
    }

    /// <summary>
    /// The article type of the row.
    /// </summary>
    public string Article_type
    {
      get { return AsString(27); }
    }

    /// <summary>
    /// The type of the original document.
    /// </summary>
    public string From_type
    {
      get { return AsString(28); }
    }

    /// <summary>
    /// The original document number. 
    /// </summary>
    public double From_document
    {
      get { return AsDouble(29); }
    }

    /// <summary>
    /// The row number at original document.
    /// </summary>
    public double From_docrow
    {
      get { return AsDouble(30); }
    }

    /// <summary>
    /// The number of the row.
    /// </summary>
    public int Rownumber
    {
      get { return AsInteger(31); }
    }

    /// <summary>
    /// The connection type for the row.
    /// </summary>
    public string Connection_type
    {
      get { return AsString(32); }
    }

    /// <summary>
    /// The connection document for the row.
    /// </summary>
    public int Connection_document
    {
      get { return AsInteger(33); }
    }

    /// <summary>
    /// The connection docrow for the row.
    /// </summary>
    public double Connection_docrow
    {
      get { return AsDouble(34); }
    }

    /// <summary>
    /// The serial number for the row.
    /// 
    /// Only necessary if the article has been set to work with serial numbers.
    /// </summary>
    public string Serial_number
    {
      get { return AsString(35); }
      set { SetAsString(35, value); }
    }

    /// <summary>
    /// The batchnumber for the row.
    /// 
    /// Only necessary if the article has been set to work with batchnumbers.
    /// </summary>
    public string Batch_number
    {
      get { return AsString(36); }
      set { SetAsString(36, value); }
    }

    /// <summary>
    /// Best before date for the row.
    /// 
    /// Only necessary if the article has been set to work with best before date.
    /// </summary>
    public DateTime Best_before
    {
      get { return AsDateTime(37); }
      set { SetAsDate(37, value); }
    }

    /// <summary>
    /// The notification quantity1 for the row.
    /// </summary>
    public double Notify_qt1
    {
      get { return AsDouble(38); }
    }

    /// <summary>
    /// The notification quantity2 for the row.
    /// </summary>
    public double Notify_qt2
    {
      get { return AsDouble(39); }
    }

    /// <summary>
    /// Booking.
    /// </summary>
    public bool Pin_booking
    {
      get { return AsBoolean(40); }
    }

    /// <summary>
    /// Number of booking pins.
    /// </summary>
    public double Num_pin_booking
    {
      get { return AsDouble(41); }
    }

    /// <summary>
    /// Labour cost.
    /// </summary>
    public bool Labour_cost
    {
      get { return AsBoolean(42); }
    }

    /// <summary>
    /// Number of quantity booked.
    /// </summary>
    public double Qt_booking
    {
      get { return AsDouble(43); }
    }

    /// <summary>
    /// The order base type.
    /// </summary>
    public string Order_base_type
    {
      get { return AsString(44); }
    }

    /// <summary>
    /// The user Id for the row.
    /// </summary>
    public string User_Id
    {
      get { return AsString(45); }
    }

    /// <summary>
    /// The package/structure order of the article.
    /// </summary>
    public int Structure_order
    {
      get { return AsInteger(46); }
    }

    /// <summary>
    /// Indicates if the row is a package.
    /// </summary>
    public bool Package
    {
      get { return AsBoolean(47); }
    }

    /// <summary>
    /// Indicates if the row is a structure.
    /// </summary>
    public bool Structure
    {
      get { return AsBoolean(48); }
    }
    
    /// <summary>
    /// The time for the row.
    /// </summary>
    public DateTime TimeStamp
    {
      get { return AsTimeStamp(49); }
    }

    /// <summary>
    /// The maintainance agreement Tax reduction for the row.
    /// </summary>
    public string Tax_reduction_types_Id
    {
      get { return AsString(50); }
      set { SetAsString(50, value); }
    }

    /// <summary>
    /// The maintainance agreement Hours worked for the row.
    /// </summary>
    public double Hours_worked
    {
      get { return AsDouble(51); }
      set { SetAsDouble(51, value); }
    }
    #endregion Not Supported
  }
}
