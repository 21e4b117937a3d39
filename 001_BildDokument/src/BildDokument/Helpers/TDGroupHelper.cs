/*
 * Offer-row extension whose HasGroup check returns false for every row.
 */
using BildDokument.Models;

namespace BildDokument.Helpers
{
    public static class TDGroupHelper
    {
        public static bool HasGroup(this BildDokumentOfferRow row)
        {
            return false;
        }
    }
}
