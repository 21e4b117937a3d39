/*
 * The stock list's purchase orders: Load reads every open booking (neither delivered nor
 * cancelled) once, and Get gives one article's rows that still have a quantity to come, by
 * delivery date, each with the quantity available once it has arrived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNOLIO.Adk.Models;

namespace BildDokument.Models
{
    public class BookingInfo
    {
        public decimal BookingNo { get; set; }
        /// <summary>
        /// The booking's delivery date.
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Ordered and not yet delivered.
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// The available quantity after this and the earlier deliveries.
        /// </summary>
        public decimal QtyInStock { get; set; }
    }

    public class BookingHelper
    {
        private Dictionary<string, List<BookingInfo>> bookings = new Dictionary<string, List<BookingInfo>>();

        public void Load()
        {
            bookings.Clear();
            using (var booking = new Booking())
            {
                for (bool found = booking.AdkNavFirst(); found; found = booking.AdkNavNext())
                {
                    if (booking.Delivered || booking.Cancelled)
                    {
                        continue;
                    }

                    booking.LoadRows();
                    foreach (var row in booking.rows)
                    {
                        double qty = row.QuantityOrdered - row.QuantityDelivered;
                        if (!row.IsArticleRow || string.IsNullOrEmpty(row.Article_number) || qty <= 0)
                        {
                            continue;
                        }

                        string key = row.Article_number.ToUpper();
                        if (!bookings.ContainsKey(key))
                        {
                            bookings[key] = new List<BookingInfo>();
                        }

                        bookings[key].Add(new BookingInfo { BookingNo = booking.Document_number, Date = booking.Delivery_date, Qty = (decimal)qty });
                    }
                }
            }
        }

        /// <summary>
        /// Available is the article's stock less its reserved quantity; it is what QtyInStock starts
        /// from. An article without open bookings gives no rows.
        /// </summary>
        public IEnumerable<BookingInfo> Get(string articleNo, double available)
        {
            var result = new List<BookingInfo>();
            List<BookingInfo> found;
            if (!bookings.TryGetValue(articleNo.ToUpper(), out found))
            {
                return result;
            }

            decimal stock = (decimal)available;
            foreach (var info in found.OrderBy(x => x.Date).ThenBy(x => x.BookingNo))
            {
                stock += info.Qty;
                result.Add(new BookingInfo { BookingNo = info.BookingNo, Date = info.Date, Qty = info.Qty, QtyInStock = stock });
            }

            return result;
        }
    }
}
