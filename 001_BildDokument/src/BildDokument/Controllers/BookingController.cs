/*
 * Finds a purchase order (booking) by its number.
 */
using BildDokument.Dialogs;
using BildDokument.Models;
using BildDokument.Properties;
using BildDokument.UserControls;
using BELNOLIO.Adk;
using System;
using System.Windows.Forms;
using BildDokument.DataTypes;
using BELNOLIO.Adk.Models;

namespace BildDokument.Controllers
{
    public class BookingController
    {
        /// <summary>
        /// The purchase order with its head loaded; the caller loads its rows and disposes it. An
        /// unknown number throws.
        /// </summary>
        public Booking Get(int bookingNo)
        {
            var booking = new Booking();
            if (!booking.AdkNavFind(bookingNo.ToString(), true, true))
            {
                booking.Dispose();
                throw new Exception("Hittade inte beställning " + bookingNo);
            }

            return booking;
        }
    }
}
