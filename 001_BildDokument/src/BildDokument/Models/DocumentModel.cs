/*
 * Holds models for an article on an image document, with stock levels and up to three bookings,
 * plus the header and rows of an accounting voucher. The article's IsStockRelated check reads a
 * months setting from global settings to decide how far back booking dates still count. Both
 * voucher types store text cut to at most 60 characters and never hold null.
 */
using System;
using System.Linq;
using BildDokument.Helpers;

namespace BildDokument.Models
{
    public class NormeFenStockModel : ImageDocumentArticle
    {
        public NormeFenStockModel()
            : base()
        {
            // Brand and Colour default to "N/A" and BaseArticleNo to empty, while Name stays null
            // until set.
            BaseArticleNo = String.Empty;
            Brand = "N/A";
            Colour = "N/A";
        }

        public String Colour { get; set; }
        public String Brand { get; set; }
        public String BaseArticleNo { get; set; }
        public String Name { get; set; }
        public Double Available { get; set; }
        public Double InStock { get; set; }

        /// <summary>
        /// Booking1 to Booking3 and the matching quantity and available properties expose the first
        /// three BookData entries; each returns null when BookData is null or has too few entries.
        /// </summary>
        public Decimal? Booking1 { get { return BookData?.Length > 0 ? BookData[0].BookingNo : new Decimal?(); } }
        public Decimal? Booking2 { get { return BookData?.Length > 1 ? BookData[1].BookingNo : new Decimal?(); } }
        public Decimal? Booking3 { get { return BookData?.Length > 2 ? BookData[2].BookingNo : new Decimal?(); } }

        public Decimal? BookingQty1 { get { return BookData?.Length > 0 ? BookData[0].Qty : new Decimal?(); } }
        public Decimal? BookingQty2 { get { return BookData?.Length > 1 ? BookData[1].Qty : new Decimal?(); } }
        public Decimal? BookingQty3 { get { return BookData?.Length > 2 ? BookData[2].Qty : new Decimal?(); } }

        public Decimal? BookingAvailable1 { get { return BookData?.Length > 0 ? BookData[0].QtyInStock : new Decimal?(); } }
        public Decimal? BookingAvailable2 { get { return BookData?.Length > 1 ? BookData[1].QtyInStock : new Decimal?(); } }
        public Decimal? BookingAvailable3 { get { return BookData?.Length > 2 ? BookData[2].QtyInStock : new Decimal?(); } }

        public BookingInfo[] BookData { get; set; }
        public Decimal? Price { get; set; }
        public Double Reserved { get; set; }

        public Boolean IsStockRelated
        {
            get
            {
                // Positive InStock or Reserved settles the answer before any booking data or
                // settings are read.
                if (InStock > 0)
                    return true;
                else if (Reserved > 0)
                    return true;
                else if (BookData != null)
                {
                    var bestlevDatum = new Int32();
                    // When the setting parses as a month count, bookings are judged by that
                    // window; otherwise any booking dated after today counts.
                    if (Int32.TryParse(Globals.Instance.Settings.BestLevDatumLoockup, out bestlevDatum))
                    {
                        var d = DateTime.Today.AddMonths(-bestlevDatum);
                        // With a setting of 6, the cutoff is six months before today. The date
                        // test and the quantity or booking-number test may be met by different
                        // entries.
                        if (BookData.Any(w => w.Date > d) && (BookData.Any(w => w.Qty > 0) || BookData.Any(w => w.BookingNo > 0)))
                            return true;
                    }
                    else if (BookData.Any(w => w.Date > DateTime.Today))
                        return true;
                }

                return false;
            }
        }
    }

    public class VerificateModel
    {
        public string YearID { get; set; }
        private string text = string.Empty;
        public string Text
        {
            get { return text; }
            set {
                if (string.IsNullOrEmpty(value))
                    text = string.Empty;
                else
                {
                    // Null or empty input is stored as empty; a 75-character value keeps only its
                    // first 60 characters.
                    if (value.Length > 60)
                        text = value.Substring(0, 60);
                    else
                        text = value;
                }
            }
        }
        public DateTime TransactionDate { get; set; }
    }
    public class VerifikatRow
    {
        public int Account { get; set; }
        public double Amount { get; set; }
        public DateTime TransactionDate { get; set; }
        private string text = string.Empty;
        public string Text
        {
            get { return text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    text = string.Empty;
                else
                {
                    // Same rule as the voucher header: at most 60 characters, empty instead of
                    // null.
                    if (value.Length > 60)
                        text = value.Substring(0, 60);
                    else
                        text = value;
                }
            }
        }
        public string Project { get; set; }
        public string ProfitCentre { get; set; }
    }
}
