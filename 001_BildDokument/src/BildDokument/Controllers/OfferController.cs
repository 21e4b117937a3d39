/*
 * Finds an offer by its number.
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
    public class OfferController
    {
        /// <summary>
        /// The offer with its head loaded; the caller loads its rows and disposes it. An unknown
        /// number throws.
        /// </summary>
        public Offer GetOffer(int offerNo)
        {
            var offer = new Offer();
            if (!offer.AdkNavFind(offerNo.ToString(), true, true))
            {
                offer.Dispose();
                throw new Exception("Hittade inte offert " + offerNo);
            }

            return offer;
        }
    }
}
