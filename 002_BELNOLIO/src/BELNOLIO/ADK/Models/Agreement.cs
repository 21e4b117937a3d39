using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;

namespace BELNOLIO.Adk.Models
{
  [Attributes.AdminDBTableName("AVTAL")]
  public class Agreement : AdkModel
  {
    public Agreement() : base(AdkTables.Agreements)
    {
      AdkSortOrder = Api.ADK_SORT_ORDER.ADK_SO_DOKNR;
      RowStruct = 0;
    }

    /// <summary>
    /// Array containing rows associated with Agreement instance.
    /// </summary>
    public AgreementRow[] rows { get; set; }

    /// <summary>
    /// Document number of the agreement, order, or invoice.
    /// </summary>
    [Attributes.AdminDBName("DOKNR")]
    public int Document_number
    {
      get { return AsInteger(0); }
      set { SetAsDouble(0, value); }
    }

    /// <summary>
    /// Indicates whether the document is not done.
    /// </summary>
    public bool Document_not_done
    {
      get { return AsBoolean(1); }
      set { SetAsBoolean(1, value); }
    }

    /// <summary>
    /// Is the document cancelled?
    /// </summary>
    public bool Document_cancelled
    {
      get { return AsBoolean(62); }
      set { SetAsBoolean(62, value); }
    }

    /// <summary>
    /// Indicates the date of the document.
    /// </summary>
    public DateTime Document_date1
    {
      get { return AsDateTime(3); }
      set { SetAsDate(3, value); }
    }

    /// <summary>
    /// The customer's order number for the agreement.
    /// </summary>
    public string Customer_order_number
    {
      get { return AsString(4); }
      set { SetAsString(4, value); }
    }

    /// <summary>
    /// The customer's number for the agreement.
    /// </summary>
    public string Customer_number
    {
      get { return AsString(5); }
      set { SetAsString(5, value); }
    }

    /// <summary>
    /// The customer's name for the agreement.
    /// </summary>
    public string Customer_name
    {
      get { return AsString(6); }
      set { SetAsString(6, value); }
    }

    /// <summary>
    /// The customer's first mailing address for the agreement.
    /// </summary>
    public string Mailing_address1
    {
      get { return AsString(7); }
      set { SetAsString(7, value); }
    }

    /// <summary>
    /// The customer's second mailing address for the agreement.
    /// </summary>
    public string Mailing_address2
    {
      get { return AsString(8); }
      set { SetAsString(8, value); }
    }

    /// <summary>
    /// The customer's zipcode for the agreement.
    /// </summary>
    public string Zipcode
    {
      get { return AsString(9); }
      set { SetAsString(9, value); }
    }

    /// <summary>
    /// The customer's city for the agreement.
    /// </summary>
    public string City
    {
      get { return AsString(10); }
      set { SetAsString(10, value); }
    }

    /// <summary>
    /// The customer's country for the agreement.
    /// </summary>
    public string Country
    {
      get { return AsString(11); }
      set { SetAsString(11, value); }
    }

    /// <summary>
    /// The name of the company where the order will be delivered.
    /// </summary>
    public string Delivery_name
    {
      get { return AsString(12); }
      set { SetAsString(12, value); }
    }

    /// <summary>
    /// The first mailing address of the company where the order will be delivered.
    /// </summary>
    public string Delivery_mailing_address1
    {
      get { return AsString(13); }
      set { SetAsString(13, value); }
    }

    /// <summary>
    /// The second mailing address of the company where the order will be delivered.
    /// </summary>
    public string Delivery_mailing_address2
    {
      get { return AsString(14); }
      set { SetAsString(14, value); }
    }

    /// <summary>
    /// The zipcode of the company where the order will be delivered.
    /// </summary>
    public string Delivery_zipcode
    {
      get { return AsString(15); }
      set { SetAsString(15, value); }
    }

    /// <summary>
    /// The city of the company where the order will be delivered.
    /// </summary>
    public string Delivery_city
    {
      get { return AsString(16); }
      set { SetAsString(16, value); }
    }

    /// <summary>
    /// The country of the company of the company where the order will be delivered.
    /// </summary>
    public string Delivery_country
    {
      get { return AsString(17); }
      set { SetAsString(17, value); }
    }

    /// <summary>
    /// The person for the customer.
    /// </summary>
    public string Customer_reference_name
    {
      get { return AsString(18); }
      set { SetAsString(18, value); }
    }

    /// <summary>
    /// The person at your company who is responsible for the agreement.
    /// 
    /// The default value is the personnr under System/Users profile.
    /// </summary>
    public string Our_reference_name
    {
      get { return AsString(19); }
      set { SetAsString(19, value); }
    }

    /// <summary>
    /// The code of the distric.
    ///  
    /// The default value is the ditrict code in customer register or found in customergroup register.
    /// </summary>
    public string District_code
    {
      get { return AsString(20); }
      set { SetAsString(20, value); }
    }

    /// <summary>
    /// The code of the salesperson for the agreement.
    /// 
    /// The default value is the salesperson under customer page in customer register.
    /// </summary>
    public string Seller_code
    {
      get { return AsString(21); }
      set { SetAsString(21, value); }
    }

    /// <summary>
    /// This field provides space for an agreement to be registered in currency codes.
    /// 
    /// The default value is the currency code under customer page in customer register.
    /// </summary>
    public string Currency_code
    {
      get { return AsString(22); }
      set { SetAsString(22, value); }
    }

    /// <summary>
    /// The language code for the agreement.
    /// 
    /// Languages are updated under register/utilities.
    /// </summary>
    public string Language_code
    {
      get { return AsString(23); }
      set { SetAsString(23, value); }
    }

    /// <summary>
    /// Indicates whether this is a reminder.
    /// </summary>
    public bool Reminder
    {
      get { return AsBoolean(24); }
      set { SetAsBoolean(24, value); }
    }

    /// <summary>
    /// Indicates whether this is a demand fee.
    /// </summary>
    public bool Demand_fee
    {
      get { return AsBoolean(25); }
      set { SetAsBoolean(25, value); }
    }

    /// <summary>
    /// Indicates whether this is an invoice intrest.
    /// </summary>
    public bool Invoice_interest
    {
      get { return AsBoolean(26); }
      set { SetAsBoolean(26, value); }
    }

    /// <summary>
    /// Indicates whether the agreement is an export.
    /// </summary>
    public bool Export
    {
      get { return AsBoolean(27); }
      set { SetAsBoolean(27, value); }
    }

    /// <summary>
    /// Indicates whether the prices will be listed as including VAT.
    /// </summary>
    public bool Including_vat
    {
      get { return AsBoolean(28); }
      set { SetAsBoolean(28, value); }
    }

    /// <summary>
    /// The price list code to use for this agreement.
    /// </summary>
    public string List_of_price_code
    {
      get { return AsString(29); }
      set { SetAsString(29, value); }
    }
    
    /// <summary>
    /// THe agreements discount.
    /// </summary>
    public Double Invoice_discount
    {
      get { return AsDouble(30); }
      set { SetAsDouble(30, value); }
    }

    /// <summary>
    /// The discount code to use for this agreement.
    /// </summary>
    public string Code_of_discount
    {
      get { return AsString(31); }
      set { SetAsString(31, value); }
    }

    /// <summary>
    /// The code for the terms of payment.
    /// </summary>
    public string Code_of_terms_of_payment
    {
      get { return AsString(32); }
      set { SetAsString(32, value); }
    }

    /// <summary>
    /// The code for the terms of delivery.
    /// </summary>
    public string Code_of_terms_of_delivery
    {
      get { return AsString(33); }
      set { SetAsString(33, value); }
    }
    
    /// <summary>
    /// The code for the way of delivery.
    /// </summary>
    public string Code_of_way_of_delivery
    {
      get { return AsString(34); }
      set { SetAsString(34, value); }
    }

    /// <summary>
    /// The first text for the agreement.
    /// 
    /// Texts are possible to set up under register/utilities.
    /// </summary>
    public string Text1
    {
      get { return AsString(35); }
      set { SetAsString(35, value); }
    }

    /// <summary>
    /// The second text for the agreement.
    /// 
    /// Texts are possible to set up under register/utilities.
    /// </summary>
    public string Text2
    {
      get { return AsString(36); }
      set { SetAsString(36, value); }
    }

    /// <summary>
    /// The third text for the agreement.
    /// 
    /// Texts are possible to set up under register/utilities.
    /// </summary>
    public string Text3
    {
      get { return AsString(37); }
      set { SetAsString(37, value); }
    }

    /// <summary>
    /// Vat rate percentage 1.
    /// </summary>
    public Double Set_of_vat1
    {
      get { return AsDouble(38); }
      set { SetAsDouble(38, value); }
    }

    /// <summary>
    /// Vat rate percentage 2.
    /// </summary>
    public Double Set_of_vat2
    {
      get { return AsDouble(39); }
      set { SetAsDouble(39, value); }
    }

    /// <summary>
    /// Vat rate percentage 3.
    /// </summary>
    public Double Set_of_vat3
    {
      get { return AsDouble(40); }
      set { SetAsDouble(40, value); }
    }

    /// <summary>
    /// Vat rate percentage 4.
    /// </summary>
    public Double Set_of_vat4
    {
      get { return AsDouble(41); }
      set { SetAsDouble(41, value); }
    }

    /// <summary>
    /// The cargo amount for the agreement.
    /// </summary>
    public Double Cargo_amount
    {
      get { return AsDouble(42); }
      set { SetAsDouble(42, value); }
    }

    /// <summary>
    /// The vat code of the cargo amount for the agreement.
    /// </summary>
    public string Cargo_vat_code
    {
      get { return AsString(43); }
      set { SetAsString(43, value); }
    }

    /// <summary>
    /// The dispatch fee for the agreement.
    /// </summary>
    public Double Dispatch_fee
    {
      get { return AsDouble(44); }
      set { SetAsDouble(44, value); }
    }

    /// <summary>
    /// The vat code of the dispatch fee for the agreement.
    /// </summary>
    public string Vat_code_dispatch_fee
    {
      get { return AsString(45); }
      set { SetAsString(45, value); }
    }

    /// <summary>
    /// The roundoff for the agreement.
    /// </summary>
    public Double Round_off
    {
      get { return AsDouble(46); }
      set { SetAsDouble(46, value); }
    }

    /// <summary>
    /// The total amount for the agreement.
    /// </summary>
    public double Total_amount
    {
      get { return AsDouble(47); }
      set { SetAsDouble(47, value); }
    }

    /// <summary>
    /// The balance amount for the agreement.
    /// </summary>
    public double Balance
    {
      get { return AsDouble(48); }
    }

    /// <summary>
    /// The project code for the agreement.
    /// </summary>
    public string Project_code
    {
      get { return AsString(49); }
      set { SetAsString(49, value); }
    }

    /// <summary>
    /// The profit centre for the agreement.
    /// </summary>
    public string Profit_centre
    {
      get { return AsString(50); }
      set { SetAsString(50, value); }
    }

    /// <summary>
    /// The taxable amount with vat code 0 of the sum of the lines with that vat code.
    /// </summary>
    public double Basis_of_vat0
    {
      get { return AsDouble(51); }
    }
    
    /// <summary>
    /// The taxable amount with vat code 1 of the sum of the lines with that vat code.
    /// </summary>
    public double Basis_of_vat1
    {
      get { return AsDouble(52); }
    }

    /// <summary>
    /// The taxable amount with vat code 2 of the sum of the lines with that vat code.
    /// </summary>
    public double Basis_of_vat2
    {
      get { return AsDouble(53); }
    }

    /// <summary>
    /// The taxable amount with vat code 3 of the sum of the lines with that vat code.
    /// </summary>
    public double Basis_of_vat3
    {
      get { return AsDouble(54); }
    }

    /// <summary>
    /// The taxable amount with vat code 4 of the sum of the lines with that vat code.
    /// </summary>
    public double Basis_of_vat4
    {
      get { return AsDouble(55); }
    }

    /// <summary>
    /// The amount of vat by the sums from the rows with vat rate percentage 1.
    /// </summary>
    public double Amount_of_vat1
    {
      get { return AsDouble(56); }
    }

    /// <summary>
    /// The amount of vat by the sums from the rows with vat rate percentage 2.
    /// </summary>
    public double Amount_of_vat2
    {
      get { return AsDouble(57); }
    }
    
    /// <summary>
    /// The amount of vat by the sums from the rows with vat rate percentage 3.
    /// </summary>
    public double Amount_of_vat3
    {
      get { return AsDouble(58); }
    }

    /// <summary>
    /// The amount of vat by the sums from the rows with vat rate percentage 4.
    /// </summary>
    public double Amount_of_vat4
    {
      get { return AsDouble(59); }
    }
    
    /// <summary>
    /// Indicates the penalty interest rate.
    /// </summary>
    public double Penalty_interest_rate
    {
      get { return AsDouble(60); }
      set { SetAsDouble(60, value); }
    }

    /// <summary>
    /// The customer demand account.
    /// </summary>
    public string Customer_demand_account
    {
      get { return AsString(61); }
      set { SetAsString(61, value); }
    }

    /// <summary>
    /// The cargo account.
    /// </summary>
    public string Cargo_account
    {
      get { return AsString(62); }
      set { SetAsString(62, value); }
    }

    /// <summary>
    /// The dispatch fee account.
    /// </summary>
    public string Dispatch_fee_account
    {
      get { return AsString(63); }
      set { SetAsString(63, value); }
    }

    /// <summary>
    /// The balance2 amount.
    /// </summary>
    public double Balance2
    {
      get { return AsDouble(64); }
    }

    /// <summary>
    /// The vat-account for the first vat-rate given by the field set of vat1.
    /// </summary>
    public string Vat1_account
    {
      get { return AsString(65); }
      set { SetAsString(65, value); }
    }

    /// <summary>
    /// The vat-account for the first vat-rate given by the field set of vat2.
    /// </summary>
    public string Vat2_account
    {
      get { return AsString(66); }
      set { SetAsString(66, value); }
    }

    /// <summary>
    /// The vat-account for the first vat-rate given by the field set of vat3.
    /// </summary>
    public string Vat3_account
    {
      get { return AsString(67); }
      set { SetAsString(67, value); }
    }

    /// <summary>
    /// The vat-account for the first vat-rate given by the field set of vat4.
    /// </summary>
    public string Vat4_account
    {
      get { return AsString(68); }
      set { SetAsString(68, value); }
    }

    /// <summary>
    /// The account for round off.
    /// </summary>
    public string Round_off_account
    {
      get { return AsString(69); }
      set { SetAsString(69, value); }
    }

    /// <summary>
    /// The discount account.
    /// </summary>
    public string Discount_account
    {
      get { return AsString(70); }
      set { SetAsString(70, value); }
    }

    /// <summary>
    /// The customer invoice VAT number.
    /// 
    /// This can be blank if the agreement is a cash invoice or if the customer belongs to a country which doesen't have the same rules of customer VAT identification numbers.
    /// </summary>
    public string Customer_invoice_vat_number
    {
      get { return AsString(71); }
      set { SetAsString(71, value); }
    }

    /// <summary>
    /// Indicates whether it is it is a EU account for quarterly taxes.
    /// </summary>
    public bool Eu_account_for_quarterly
    {
      get { return AsBoolean(72); }
      set { SetAsBoolean(72, value); }
    }

    /// <summary>
    /// Indicates whether the agreement is part of the EU third part trades.
    /// </summary>
    public bool Eu_third_part_trade
    {
      get { return AsBoolean(73); }
      set { SetAsBoolean(73, value); }
    }

    /// <summary>
    /// Should the agreement text always be shown.
    /// </summary>
    public bool Save_text
    {
      get { return AsBoolean(74); }
      set { SetAsBoolean(74, value); }
    }

    /// <summary>
    /// The gross value of the agreement.
    /// </summary>
    public double Gross
    {
      get { return AsDouble(75); }
    }

    /// <summary>
    /// The net value of the agreement.
    /// </summary>
    public double Net
    {
      get { return AsDouble(76); }
    }

    /// <summary>
    /// The value of the agreement excluding vat.
    /// </summary>
    public double Excluding_of_vat
    {
      get { return AsDouble(77); }
    }

    /// <summary>
    /// The vat amount of the agreement.
    /// </summary>
    public double Vat_amount
    {
      get { return AsDouble(78); }
    }

    /// <summary>
    /// The contribution margin field can be ignored.
    /// </summary>
    public double Contribution_margin
    {
      get { return AsDouble(79); }
    }

    /// <summary>
    /// The net value. Equal value as value and net.
    /// </summary>
    public double Value
    {
      get { return AsDouble(80); }
    }

    /// <summary>
    /// The agreement type in text, as shown in the tale of contents.
    /// </summary>
    public string Type_in_text
    {
      get { return AsString(81); }
      set { SetAsString(81, value); }
    }
    
    /// <summary>
    /// The agreement type. Fill I for invoices and O for orders.
    /// </summary>
    public string Rows
    {
      get { return AsString(82); }
    }

    /// <summary>
    /// The number of rows associated with an agreement.
    /// </summary>
    public int Nrows
    {
      get { return AsInteger(83); }
      set { SetAsString(83, value.ToString()); }
    }

    /// <summary>
    /// Is used when the data from the outer agreement is extensive, and the local remark is used to automatically enter in the agreement. 
    /// 
    /// It compiles the data so that it matches the data it came from.
    /// </summary>
    public string Local_remark
    {
      get { return AsString(84); }
      set { SetAsString(84, value); }
    }

    /// <summary>
    /// The customer's GLN number for the agreement or order.
    /// </summary>
    public string Eanloc
    {
      get { return AsString(85); }
      set { SetAsString(85, value); }
    }

    /// <summary>
    /// The delivery address of the company GLN number for the agreement.
    /// </summary>
    public string Delivery_eanloc
    {
      get { return AsString(86); }
      set { SetAsString(86, value); }
    }

    /// <summary>
    /// The name of the goods receiver.
    /// </summary>
    public string Dispatcher
    {
      get { return AsString(87); }
      set { SetAsString(87, value); }
    }

    /// <summary>
    /// The code of the company country.
    /// </summary>
    public string Code_of_country
    {
      get { return AsString(88); }
      set { SetAsString(88, value); }
    }

    /// <summary>
    /// The code of the country for the delivery.
    /// </summary>
    public string Delivery_code_of_country
    {
      get { return AsString(89); }
      set { SetAsString(89, value); }
    }

    /// <summary>
    /// Indicates whether this belongs to the agreement type one delivery built service.
    /// </summary>
    public bool Buildservice
    {
      get { return AsBoolean(90); }
      set { SetAsBoolean(90, value); }
    }

    /// <summary>
    /// The total ship weight of the agreement.
    /// </summary>
    public Double Tot_shipwt
    {
      get { return AsDouble(91); }
    }

    /// <summary>
    /// Maintenance agreement type.
    /// </summary>
    public string Agreement_type
    {
      get { return AsString(92); }
      set { SetAsString(92, value); }
    }

    /// <summary>
    /// Is the work by contract done for the maintenance agreement.
    /// </summary>
    public bool Completed
    {
      get { return AsBoolean(93); }
      set { SetAsBoolean(93, value); }
    }

    /// <summary>
    /// The start date of the maintenance agreement.
    /// </summary>
    public DateTime Date_start
    {
      get { return AsDateTime(94); }
      set { SetAsDate(94, value); }
    }

    /// <summary>
    /// The end date of the maintenance agreement.
    /// </summary>
    public DateTime Date_end
    {
      get { return AsDateTime(95); }
      set { SetAsDate(95, value); }
    }

    /// <summary>
    /// The order date of the agreement.
    /// </summary>
    public DateTime OrderDate
    {
      get { return Document_date1; }
      set { Document_date1 = value; }
    }

    /// <summary>
    /// The delivery date of the agreement.
    /// </summary>
    public DateTime DeliveryDate
    {
      get { return Document_date2; }
      set { Document_date2 = value; }
    }

    /// <summary>
    /// The interval of the agreement.
    /// </summary>
    [Attributes.AdminDBName("INTERVALL")]
    public int Interval
    {
      get { return AsInteger(97); }
    }

    /// <summary>
    /// The date of the  next invoice .
    /// </summary>
    [Attributes.AdminDBName("NAESTAFAKT")]
    public DateTime NextInvoice
    {
      get { return AsDateTime(103); }
    }
    
    /// <summary>
    /// The start date of the maintenance agreement period.
    /// </summary>
    [Attributes.AdminDBName("PERSTART")]
    public DateTime PeriodStart
    {
      get { return AsDateTime(104); }
    }

    /// <summary>
    /// The end date of the maintenance agreement period.
    /// </summary>
    [Attributes.AdminDBName("PERSLUT")]
    public DateTime PeriodEnd
    {
      get { return AsDateTime(105); }
    }

    #region Not Supported

    /// <summary>
    /// The document connection number is the offer number.
    /// </summary>
    public int Document_connection_number1
    {
      get { return AsInteger(1); }
    }

    /// <summary>
    /// The document connection number is the document number of the connection invoice.
    /// </summary>
    public int Document_connection_number2
    {
      get { return AsInteger(2); }
    }

    /// <summary>
    /// The document connection number is the document number of original order.
    /// </summary>
    public int Document_connection_number3
    {
      get { return AsInteger(3); }
    }

    /// <summary>
    /// The document connection number is not working at this time!
    /// </summary>
    public int Document_connection_number4
    {
      get { return AsInteger(4); }
    }

    /// <summary>
    /// The document has been printed.
    /// </summary>
    public bool Document_printed
    {
      get { return AsBoolean(6); }
      set { SetAsBoolean(6, value); }
    }

    /// <summary>
    /// The second date of the agrrement.
    /// </summary>
    public DateTime Document_date2
    {
      get { return AsDateTime(9); }
      set { SetAsDate(9, value); }
    }

    /// <summary>
    /// The order has been delivered.
    /// </summary>
    public bool Order_delivered
    {
      get { return AsBoolean(10); }
      set { SetAsBoolean(10, value); }
    }

    /// <summary>
    /// The picklist of the order has been printed.
    /// </summary>
    public bool Order_pick_printed
    {
      get { return AsBoolean(11); }
      set { SetAsBoolean(11, value); }
    }

    /// <summary>
    /// The delivery note has been printed.
    /// </summary>
    public bool Order_delivery_note_printed
    {
      get { return AsBoolean(12); }
      set { SetAsBoolean(12, value); }
    }

    /// <summary>
    /// Indicates the type of invoice for the agreement.
    /// </summary>
    public string Type_of_invoice
    {
      get { return AsString(13); }
    }

    /// <summary>
    /// The customer's reference number for the agreement.
    /// </summary>
    public string Customer_reference_number
    {
      get { return AsString(29); }
    }

    /// <summary>
    /// The currency rate for the agreement.
    /// </summary>
    public double Currency_rate
    {
      get { return AsDouble(35); }
    }

    /// <summary>
    /// The currency unit for the agreement.
    /// </summary>
    public double Currency_unit
    {
      get { return AsDouble(36); }
    }

    /// <summary>
    /// Indicates that it should not create a backorder.
    /// </summary>
    public bool Do_not_create_backorder
    {
      get { return AsBoolean(42); }
    }

    /// <summary>
    /// The original number for invoice and credit-invoice.
    /// </summary>
    public double Number_of_original_invoice
    {
      get { return AsDouble(80); }
    }

    /// <summary>
    /// Indicates if the invoice is a summary invoice. 
    /// 
    /// Summary invoices are only available if the price of rows are set record by off.
    /// </summary>
    public bool Summary_invoice
    {
      get { return AsBoolean(88); }
    }

    /// <summary>
    /// Indicates if the work by contract was sent with the invoice.
    /// </summary>
    public bool Invoice_work_by_contract_sent
    {
      get { return AsBoolean(91); }
    }

    /// <summary>
    /// Indicates if the work by contract is done for the invoice.
    /// </summary>
    public bool Invoice_work_by_contract_done
    {
      get { return AsBoolean(92); }
    }

    /// <summary>
    /// The extra document has been printed.
    /// </summary>
    public bool Extra_document_printed
    {
      get { return AsBoolean(94); }
      set { SetAsBoolean(94, value); }
    }

    /// <summary>
    /// Book order.
    /// </summary>
    public bool Book_order
    {
      get { return AsBoolean(95); }
    }

    /// <summary>
    /// The number of copies to create for a customer when using credit credit invoice.
    /// </summary>
    public double Credit_invoice_copy_number
    {
      get { return AsDouble(106); }
    }

    /// <summary>
    /// Create copy of credit invice.
    /// </summary>
    public double Credit_invoice_copy_what
    {
      get { return AsDouble(107); }
    }

    /// <summary>
    /// Credit note storage affect.
    /// </summary>
    public bool Credit_note_storage_affect
    {
      get { return AsBoolean(111); }
    }

    /// <summary>
    /// OCR number.
    /// </summary>
    public string Ocr_number
    {
      get { return AsString(112); }
    }

    /// <summary>
    /// Invoice base.
    /// </summary>
    public double Invoice_base
    {
      get { return AsDouble(115); }
    }
    
    /// <summary>
    /// Contract number.
    /// </summary>
    public string Contractnr
    {
      get { return AsString(116); }
    }

    /// <summary>
    /// Date 3.
    /// </summary>
    public DateTime Document_date3
    {
      get { return AsDateTime(118); }
      set { SetAsDate(118, value); }
    }

    /// <summary>
    /// Date of last payment.
    /// </summary>
    public DateTime Last_payment
    {
      get { return AsDateTime(120); }
    }

    /// <summary>
    /// Cash receipt.
    /// </summary>
    public bool Cash_receipt
    {
      get { return AsBoolean(121); }
    }

    /// <summary>
    /// Stock shipment version date.
    /// </summary>
    public DateTime Stock_ship_ver_date
    {
      get { return AsDateTime(122); }
    }

    /// <summary>
    /// Reduced general pension fee.
    /// </summary>
    public bool Reduced_general_pension_fee
    {
      get { return AsBoolean(123); }
    }

    /// <summary>
    /// Created invcom.
    /// </summary>
    public bool Created_invcom
    {
      get { return AsBoolean(124); }
    }

    /// <summary>
    /// Created send.
    /// </summary>
    public bool Created_send
    {
      get { return AsBoolean(125); }
    }

    /// <summary>
    /// Created received.
    /// </summary>
    public bool Created_received
    {
      get { return AsBoolean(126); }
    }

    /// <summary>
    /// Tax reduction included.
    /// </summary>
    public bool Tax_reduction_included
    {
      get { return AsBoolean(127); }
    }

    /// <summary>
    /// Tax reduction manually.
    /// </summary>
    public bool Tax_reduction_manually
    {
      get { return AsBoolean(128); }
    }

    /// <summary>
    /// Tax reduction tax basis.
    /// </summary>
    public double Tax_reduction_tax_basis
    {
      get { return AsDouble(129); }
    }

    /// <summary>
    /// Tax reduction.
    /// </summary>
    public double Tax_reduction
    {
      get { return AsDouble(130); }
    }

    /// <summary>
    /// Tax reduction number of persons.
    /// </summary>
    public int Tax_reduction_number_of_persons
    {
      get { return AsInteger(131); }
      set { SetAsDouble(131, value); }
    }

    /// <summary>
    /// Tax reduction building work.
    /// </summary>
    public bool Tax_reduction_building_work
    {
      get { return AsBoolean(132); }
    }

    /// <summary>
    /// Tax reduction housing cooperave identity number.
    /// </summary>
    public string Tax_reduction_housing_cooperative_identity_number
    {
      get { return AsString(133); }
      set { SetAsString(133, value); }
    }

    /// <summary>
    /// Tax reduction descriptioin of property.
    /// </summary>
    public string Tax_reduction_description_of_property
    {
      get { return AsString(134); }
      set { SetAsString(134, value); }
    }

    /// <summary>
    /// Tax reduction amount to pay.
    /// </summary>
    public double Tax_reduction_amount_to_pay
    {
      get { return AsDouble(135); }
    }

    /// <summary>
    /// Agreement type of document.
    /// </summary>
    public string Agreement_date_type
    {
      get { return AsString(136); }
    }

    /// <summary>
    /// The time on the agreement.
    /// </summary>
    public DateTime Timestamp
    {
      get { return AsTimeStamp(137); }
    }

    /// <summary>
    /// The customer's reference sign for the order.
    /// </summary>
    public string Customer_reference_sign
    {
      get { return AsString(138); }
    }

    /// <summary>
    /// The delivery id of the ordeer.
    /// </summary>
    public double Delivery_id
    {
      get { return AsDouble(139); }
    }

    /// <summary>
    /// The order base.
    /// </summary>
    public int Order_base
    {
      get { return AsInteger(140); }
    }

    /// <summary>
    /// The order base type.
    /// </summary>
    public string Order_base_type
    {
      get { return AsString(141); }
    }

    /// <summary>
    /// Reference to electronic order.
    /// </summary>
    public string Electronic_reference
    {
      get { return AsString(142); }
      set { SetAsString(142, value); }
    }

    /// <summary>
    /// Invoice print option.
    /// </summary>
    public int PrintOption
    {
      get { return AsInteger(143); }
    }

    /// <summary>
    /// Delivery note print option.
    /// </summary>
    public int PrintOption_DeliveryNote
    {
      get { return AsInteger(144); }
    }

    /// <summary>
    /// Extra documnet print option.
    /// </summary>
    public int PrintOption_Extra_document
    {
      get { return AsInteger(145); }
    }
    #endregion

    #region Wrapper helpers
    /// <summary>
    /// The document connection number is the offer number.
    /// </summary>
    public int Offer_number
    {
      get { return Document_connection_number1; }
    }

    /// <summary>
    /// The document connection number is the document number of the connection invoice.
    /// </summary>
    public int Invoice_number
    {
      get { return Document_connection_number2; }
    }

    /// <summary>
    /// The document connection number is the document number of original order.
    /// </summary>
    public int Rest_order_number
    {
      get { return Document_connection_number3; }
    }

    /// <summary>
    /// The document connection number is the document number of original order.
    /// </summary>
    public int Original_order_number
    {
      get { return Document_connection_number3; }
    }
    #endregion

    /// <summary>
    /// Indicates if a delivery address is present.
    /// </summary>
    /// <returns>Returns true if the delivery address fields are not all empty.</returns>
    public bool HasDeliveryAddress()
    {
      var txt = new StringBuilder();
      txt.Append(Delivery_zipcode);
      txt.Append(Delivery_mailing_address1);

      return !String.IsNullOrWhiteSpace(txt.ToString());
    }

    /// <summary>
    /// Adds i rows to the agreement members.
    /// </summary>
    /// <param name="i"></param>
    public void AddRows(int i)
    {
      var n = Nrows + i;

      var rowPtr = Api.AdkCreateDataRow(3, n);

      Nrows = n;

      Api.AdkSetData(adkstruct, 103, rowPtr);
    }

    /// <summary>
    /// Deletes an AgreementRow from the Agreement object.
    /// </summary>
    /// <param name="theRow">The AgreementRow object representing the row to delete.</param>
    /// <exception cref="IndexOutOfRangeException"></exception>
    public virtual void DeleteRow(AgreementRow theRow)
    {
      var index = Array.IndexOf(rows, theRow);

      if (index < 0)
      {
        // If rows don't contain theRow an IndexOutOfRangeException should be thrown
        throw new IndexOutOfRangeException("The requested row isn't present in Rows.");
      }

      // Delete the child row using inherited method "DeleteChildRow"
      DeleteChildRow(index);

      var rowList = rows.ToList();

      rowList.Remove(theRow);

      rows = rowList.ToArray();
    }

    /// <summary>
    /// Loads the order ar variable rows.
    /// </summary>
    public virtual void LoadRows()
    {
      RowStruct = 0;

      int nrows = 0;
      int rowDataFieldIdx = 0;

      var tempRowList = new List<AgreementRow>();

      var parentDoc = string.Empty;

      RowStruct = GetChildRowData(out nrows, out rowDataFieldIdx, out parentDoc);

      for (var i = 0; i < nrows; i++)
      {
        int rowpointer = 0;
        Api.AdkGetData(adkstruct, rowDataFieldIdx, i, ref rowpointer);
        var row = new AgreementRow(rowpointer);
        tempRowList.Add(row);
      }

      rows = tempRowList.ToArray();

    }

    /// <summary>
    /// Address that the invoice should be sent to.
    /// </summary>
    /// <returns></returns>
    public BeltaVex.Adk.Models.Address GetInvoiceAddress()
    {
      var adr = new BeltaVex.Adk.Models.Address();
      adr.Address1 = this.Mailing_address1;
      adr.Address2 = this.Mailing_address2;
      adr.Name = this.Customer_name;
      adr.City = this.City;
      adr.ZipCode = this.Zipcode;
      adr.CountryCode = this.Code_of_country;
      adr.CountryName = this.Country;
      adr.GS1LocNo = this.Eanloc;

      return adr;

    }

    /// <summary>
    /// Address that the order should be sent to.
    /// </summary>
    /// <returns></returns>
    public BeltaVex.Adk.Models.Address GetDeliveryAddress()
    {
      var adr = new BeltaVex.Adk.Models.Address();
      adr.Address1 = this.Delivery_mailing_address1;
      adr.Address2 = this.Delivery_mailing_address2;
      adr.Name = this.Delivery_name;
      adr.City = this.Delivery_city;
      adr.ZipCode = this.Delivery_zipcode;
      adr.CountryCode = this.Delivery_code_of_country;
      adr.CountryName = this.Delivery_country;
      adr.GS1LocNo = this.Delivery_eanloc;

      return adr;
    }

    /// <summary>
    /// Release the rows from the Adk wrapper.
    /// </summary>
    public override void DeallocRows()
    {
      base.DeallocRows();

      rows = null;
    }

    /// <summary>
    /// Remove all rows in the Agreement object.
    /// <remarks>
    /// This is useful when a duplicate has been made, and you need to remove all the rows from the duplicated ordre before storing the new order.
    /// </remarks>
    /// </summary>
    /// <param name="max">The number of rows you want to delete.</param>
    public void RemoveAllRows(int max)
    {
      for (var i = max; i > 0; i--)
      {
        var error = Api.AdkDeleteRow(this.adkstruct, i);
        AdkHelper.HandleError(error);
      }

    }

    #region Static methods

    /// <summary>
    /// Method to set agreement disabled.
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetNotDone(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Document_not_done = v;
        a.UpdateRecord();
      }
    }

    /// <summary>
    /// Method to set agreement cancelled. 
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetCancelled(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Document_cancelled = v;
        a.UpdateRecord();
      }

    }

    /// <summary>
    /// Method to set the agreement to delivered. 
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetDelivered(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Order_delivered = v;
        a.UpdateRecord();
      }

    }

    /// <summary>
    /// Method to set the agreement to deliverynoteprinted. 
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetDeliveryNote(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Order_delivery_note_printed = v;
        a.UpdateRecord();
      }

    }

    /// <summary>
    /// Method to set the agreement to printed. 
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetPrinted(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Document_printed = v;
        a.UpdateRecord();
      }

    }

    /// <summary>
    /// Method to set the picklist property.
    /// </summary>
    /// <param name="nr">Document number.</param>
    /// <param name="v">Value.</param>
    public static void SetPicklist(int nr, bool v)
    {
      using (var a = new Order())
      {
        a.Document_number = nr;
        a.Order_pick_printed = v;
        a.UpdateRecord();
      }

    }
    #endregion
  }
}
