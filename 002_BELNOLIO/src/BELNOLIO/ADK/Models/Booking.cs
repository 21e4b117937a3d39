using AdkNet4Wrapper;
using BELNOLIO.Adk.Attributes;
using System;
using System.Collections.Generic;

namespace BELNOLIO.Adk.Models
{

    /// <summary>
    /// ADK Booking model class
    /// </summary>
    public class Booking : AdkModel
    {
        /// <summary>
        /// Booking constructor
        /// </summary>
        public Booking() :
            base(AdkTables.Booking)
        {
            AdkSortOrder = AdkSortOrders.BookingsDocumentOrder;
        }

        /// <summary>
        /// Loaded booking rows
        /// </summary>
        public BookingRow[] rows { get; set; }

        #region model properties

        /// <summary>
        /// Document_number
        /// </summary>
        /// <value>Field BSTNR in Booking as Double</value>
        [AdminDBName("BSTNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public Int64 Document_number
        {
            get { return Convert.ToInt64(AsDouble(0)); }
            set { SetAsDouble(0, value); }
        }

        /// <summary>
        /// Supplier_number
        /// </summary>
        /// <value>Field LEVNR in Booking as String</value>
        [AdminDBName("LEVNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Supplier_number
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        /// <summary>
        /// Supplier_name
        /// </summary>
        /// <value>Field NAMN in Booking as String</value>
        [AdminDBName("NAMN")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Supplier_name
        {
            get { return AsString(2); }
            set { SetAsString(2, value); }
        }

        /// <summary>
        /// Mailing_address
        /// </summary>
        /// <value>Field POSTADR in Booking as String</value>
        [AdminDBName("POSTADR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Mailing_address
        {
            get { return AsString(3); }
            set { SetAsString(3, value); }
        }

        /// <summary>
        /// Mailing_address2
        /// </summary>
        /// <value>Field POSTADR2 in Booking as String</value>
        [AdminDBName("POSTADR2")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Mailing_address2
        {
            get { return AsString(4); }
            set { SetAsString(4, value); }
        }

        /// <summary>
        /// Zipcode
        /// </summary>
        /// <value>Field POSTNR in Booking as String</value>
        [AdminDBName("POSTNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Zipcode
        {
            get { return AsString(5); }
            set { SetAsString(5, value); }
        }

        /// <summary>
        /// City
        /// </summary>
        /// <value>Field ORT in Booking as String</value>
        [AdminDBName("ORT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string City
        {
            get { return AsString(6); }
            set { SetAsString(6, value); }
        }

        /// <summary>
        /// Country
        /// </summary>
        /// <value>Field LAND in Booking as String</value>
        [AdminDBName("LAND")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Country
        {
            get { return AsString(7); }
            set { SetAsString(7, value); }
        }

        /// <summary>
        /// Delivery_name
        /// </summary>
        /// <value>Field AVVNAMN in Booking as String</value>
        [AdminDBName("AVVNAMN")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_name
        {
            get { return AsString(8); }
            set { SetAsString(8, value); }
        }

        /// <summary>
        /// Delivery_mailing_address1
        /// </summary>
        /// <value>Field AVVPOSTADR in Booking as String</value>
        [AdminDBName("AVVPOSTADR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_mailing_address1
        {
            get { return AsString(9); }
            set { SetAsString(9, value); }
        }

        /// <summary>
        /// Delivery_mailing_address2
        /// </summary>
        /// <value>Field AVVPADR2 in Booking as String</value>
        [AdminDBName("AVVPADR2")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_mailing_address2
        {
            get { return AsString(10); }
            set { SetAsString(10, value); }
        }

        /// <summary>
        /// Visiting_address
        /// </summary>
        /// <value>Field AVVBESOEK in Booking as String</value>
        [AdminDBName("AVVBESOEK")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Visiting_address
        {
            get { return AsString(11); }
            set { SetAsString(11, value); }
        }

        /// <summary>
        /// Delivery_zipcode
        /// </summary>
        /// <value>Field AVVPOSTNR in Booking as String</value>
        [AdminDBName("AVVPOSTNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_zipcode
        {
            get { return AsString(12); }
            set { SetAsString(12, value); }
        }

        /// <summary>
        /// Delivery_city
        /// </summary>
        /// <value>Field AVVORT in Booking as String</value>
        [AdminDBName("AVVORT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_city
        {
            get { return AsString(13); }
            set { SetAsString(13, value); }
        }

        /// <summary>
        /// Delivery_country
        /// </summary>
        /// <value>Field AVVLAND in Booking as String</value>
        [AdminDBName("AVVLAND")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_country
        {
            get { return AsString(14); }
            set { SetAsString(14, value); }
        }

        /// <summary>
        /// Supplier_customer_reference_name
        /// </summary>
        /// <value>Field ERREF in Booking as String</value>
        [AdminDBName("ERREF")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Supplier_customer_reference_name
        {
            get { return AsString(15); }
        }

        /// <summary>
        /// Supplier_reference
        /// </summary>
        /// <value>Field LEVREF in Booking as String</value>
        [AdminDBName("LEVREF")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Supplier_reference
        {
            get { return AsString(16); }
            set { SetAsString(16, value); }
        }

        /// <summary>
        /// Our_reference
        /// </summary>
        /// <value>Field VAARREF in Booking as String</value>
        [AdminDBName("VAARREF")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Our_reference
        {
            get { return AsString(17); }
            set { SetAsString(17, value); }
        }

        /// <summary>
        /// Language_code
        /// </summary>
        /// <value>Field SPRAAKKOD in Booking as String</value>
        [AdminDBName("SPRAAKKOD")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Language_code
        {
            get { return AsString(18); }
            set { SetAsString(18, value); }
        }

        /// <summary>
        /// Currency_code
        /// </summary>
        /// <value>Field VALUTAKOD in Booking as String</value>
        [AdminDBName("VALUTAKOD")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Currency_code
        {
            get { return AsString(19); }
            set { SetAsString(19, value); }
        }

        /// <summary>
        /// Supplier_order_number
        /// </summary>
        /// <value>Field LEVORDNR in Booking as String</value>
        [AdminDBName("LEVORDNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Supplier_order_number
        {
            get { return AsString(20); }
            set { SetAsString(20, value); }
        }

        /// <summary>
        /// Not_done
        /// </summary>
        /// <value>Field EJKLAR in Booking as Boolean</value>
        [AdminDBName("EJKLAR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public bool Not_done
        {
            get { return AsBoolean(21); }
            set { SetAsBoolean(21, value); }
        }

        /// <summary>
        /// Delivered
        /// </summary>
        /// <value>Field LEVERERAD in Booking as Boolean</value>
        [AdminDBName("LEVERERAD")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public bool Delivered
        {
            get { return AsBoolean(22); }
        }

        /// <summary>
        /// Cancelled
        /// </summary>
        /// <value>Field MAKUL in Booking as Boolean</value>
        [AdminDBName("MAKUL")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public bool Cancelled
        {
            get { return AsBoolean(23); }
            set { SetAsBoolean(23, value); }
        }

        /// <summary>
        /// Printed
        /// </summary>
        /// <value>Field UTSKR in Booking as Boolean</value>
        [AdminDBName("UTSKR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public bool Printed
        {
            get { return AsBoolean(24); }
            set { SetAsBoolean(24, value); }
        }

        /// <summary>
        /// Code_of_terms_of_payment
        /// </summary>
        /// <value>Field BETVILLK in Booking as String</value>
        [AdminDBName("BETVILLK")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Code_of_terms_of_payment
        {
            get { return AsString(25); }
            set { SetAsString(25, value); }
        }

        /// <summary>
        /// Code_of_terms_of_delivery
        /// </summary>
        /// <value>Field LEVVILLK in Booking as String</value>
        [AdminDBName("LEVVILLK")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Code_of_terms_of_delivery
        {
            get { return AsString(26); }
            set { SetAsString(26, value); }
        }

        /// <summary>
        /// Code_of_way_of_delivery
        /// </summary>
        /// <value>Field LEVSAETT in Booking as String</value>
        [AdminDBName("LEVSAETT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Code_of_way_of_delivery
        {
            get { return AsString(27); }
            set { SetAsString(27, value); }
        }

        /// <summary>
        /// Date
        /// </summary>
        /// <value>Field BESTDAT in Booking as DateTime</value>
        [AdminDBName("BESTDAT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public DateTime Date
        {
            get { return AsDateTime(28); }
            set { SetAsDate(28, value); }
        }

        /// <summary>
        /// Delivery_date
        /// </summary>
        /// <value>Field LEVDAT in Booking as DateTime</value>
        [AdminDBName("LEVDAT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public DateTime Delivery_date
        {
            get { return AsDateTime(29); }
            set { SetAsDate(29, value); }
        }

        /// <summary>
        /// Project_code
        /// </summary>
        /// <value>Field PROJEKT in Booking as String</value>
        [AdminDBName("PROJEKT")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Project_code
        {
            get { return AsString(30); }
            set { SetAsString(30, value); }
        }

        /// <summary>
        /// Profit_centre
        /// </summary>
        /// <value>Field RESENH in Booking as String</value>
        [AdminDBName("RESENH")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Profit_centre
        {
            get { return AsString(31); }
            set { SetAsString(31, value); }
        }

        /// <summary>
        /// Total_amount
        /// </summary>
        /// <value>Field SUMMA in Booking as Double</value>
        [AdminDBName("SUMMA")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public double Total_amount
        {
            get { return AsDouble(32); }
        }

        /// <summary>
        /// Text1
        /// </summary>
        /// <value>Field TXT1 in Booking as String</value>
        [AdminDBName("TXT1")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Text1
        {
            get { return AsString(33); }
            set { SetAsString(33, value); }
        }

        /// <summary>
        /// Text2
        /// </summary>
        /// <value>Field TXT2 in Booking as String</value>
        [AdminDBName("TXT2")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Text2
        {
            get { return AsString(34); }
            set { SetAsString(34, value); }
        }

        /// <summary>
        /// Text3
        /// </summary>
        /// <value>Field TXT3 in Booking as String</value>
        [AdminDBName("TXT3")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Text3
        {
            get { return AsString(35); }
            set { SetAsString(35, value); }
        }

        /// <summary>
        /// Our_customer_number
        /// </summary>
        /// <value>Field KUNDNR in Booking as String</value>
        [AdminDBName("KUNDNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Our_customer_number
        {
            get { return AsString(36); }
            set { SetAsString(36, value); }
        }

        /// <summary>
        /// Eanloc
        /// </summary>
        /// <value>Field EANLOC in Booking as String</value>
        [AdminDBName("EANLOC")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Eanloc
        {
            get { return AsString(37); }
            set { SetAsString(37, value); }
        }

        /// <summary>
        /// Delivery_eanloc
        /// </summary>
        /// <value>Field AVVEANLOC in Booking as String</value>
        [AdminDBName("AVVEANLOC")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_eanloc
        {
            get { return AsString(38); }
            set { SetAsString(38, value); }
        }

        /// <summary>
        /// Nrows
        /// </summary>
        /// <value>Row count in Booking as Integer</value>
        [AdminDBName(null)]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public int Nrows
        {
            get { return AsInteger(40); }
            set { SetAsDouble(40, value); }
        }

        /// <summary>
        /// Code_of_country
        /// </summary>
        /// <value>Field LANDKOD in Booking as String</value>
        [AdminDBName("LANDKOD")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Code_of_country
        {
            get { return AsString(41); }
            set { SetAsString(41, value); }
        }

        /// <summary>
        /// Delivery_code_of_country
        /// </summary>
        /// <value>Field AVVLANDKOD in Booking as String</value>
        [AdminDBName("AVVLANDKOD")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Delivery_code_of_country
        {
            get { return AsString(42); }
            set { SetAsString(42, value); }
        }

        /// <summary>
        /// TimeStamp
        /// </summary>
        /// <value>Field TIMESTAMP in Booking as DateTime</value>
        [AdminDBName("TIMESTAMP")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public DateTime TimeStamp
        {
            get { return AsTimeStamp(44); }
        }

        /// <summary>
        /// Contractnr
        /// </summary>
        /// <value>Field KONTRAKTNR in Booking as String</value>
        [AdminDBName("KONTRAKTNR")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Contractnr
        {
            get { return AsString(43); }
            set { SetAsString(43, value); }
        }

        /// <summary>
        /// Electronic_reference
        /// </summary>
        /// <value>Field EREDIREF in Booking as String</value>
        [AdminDBName("EREDIREF")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Electronic_reference
        {
            get { return AsString(46); }
            set { SetAsString(46, value); }
        }

        /// <summary>
        /// Electronic_attachment
        /// </summary>
        /// <value>Field BILAGAPATH in Booking as String</value>
        [AdminDBName("BILAGAPATH")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Electronic_attachment
        {
            get { return AsString(47); }
            set { SetAsString(47, value); }
        }

        /// <summary>
        /// Local_remark
        /// </summary>
        /// <value>Field LOKALANM in Booking as String</value>
        [AdminDBName("LOKALANM")]
        [AdminDBTableName("BST")]
        [AdminVersion(2000)]
        public string Local_remark
        {
            get { return AsString(48); }
            set { SetAsString(48, value); }
        }
        

        #endregion

        #region Custom methods

        /// <summary>
        /// SetPrinted
        /// </summary>
        public static void SetPrinted(long document_number, bool v)
        {
            using (var obj = new Booking())
            {
                obj.AdkSortOrder = AdkSortOrders.BookingsDocumentOrder;
                obj.Document_number = document_number;
                obj.Printed = v;
                obj.UpdateRecord();
            }
        }

        /// <summary>
        /// AddRows
        /// </summary>
        public void AddRows(int i)
        {
            var oldRowCount = Nrows;
            var nrows = Nrows + i;
            var childData = Api.AdkCreateDataRow((int)AdkTables.BookingRows, nrows);
            CopyRowsTo(childData, oldRowCount);
            Nrows = nrows;
            Api.AdkSetData(adkstruct, 39, childData);
            }

        /// <summary>
        /// LoadRows
        /// </summary>
        public virtual void LoadRows()
        {
            var parentDoc = string.Empty;
            var rows = new List<BookingRow>();
            Int32 cntItems, rowDataFieldIdx;
            GetChildRowData(out cntItems, out rowDataFieldIdx, out parentDoc);
            for (int a = 0; a < cntItems; a++)
            {
                // caution: here we are getting HANDLE
                Int32 handle = 0;
                Api.AdkGetData(adkstruct, rowDataFieldIdx, a, ref handle);
                var row = new BookingRow(handle);
                rows.Add(row);
            }
            this.rows = rows.ToArray();
        }


        /// <summary>
        /// SetCancelled
        /// </summary>
        public static void SetCancelled(long document_number, bool value)
        {
            using (var obj = new Booking())
            {
                obj.Document_number = document_number;
                obj.Cancelled = value;
                obj.UpdateRecord();
            }
        }

        #endregion
    }
}
