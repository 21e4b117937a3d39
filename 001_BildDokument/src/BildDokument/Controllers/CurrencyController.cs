/*
 * Finds a currency by code in the currency table. It returns a CurrencyModel with the code from
 * column 0 and the name from column 1, or null when no row matches. Init must be called first,
 * because Get uses the helper it creates.
 */
using BELNOLIO.Adk;
using BildDokument.Models;
using static AdkNet4Wrapper.Api;

namespace BildDokument.Controllers
{
    public class CurrencyController
    {
        private static CurrencyController instance;
        private AdkHelper adkCurrency = null;

        public static CurrencyController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CurrencyController();
                }

                return instance;
            }
        }

        public void Init ()
        {
            this.adkCurrency = new AdkHelper (AdkTables.Currencies);
            this.adkCurrency.AdkSortOrder = ADK_SORT_ORDER.CURRENCY301;
        }

        public CurrencyModel Get(string code)
        {
            CurrencyModel model = null;

            // On a match the helper stays on that row, which the private CreateModel reads.
            if (this.adkCurrency.AdkNavFind (code, true, true))
            {
                model = CreateModel (this.adkCurrency);
            }

            return model;
        }

        private CurrencyModel CreateModel (AdkHelper helper)
        {
            // Gets code
            string code = helper.AsString(0);

            // Create basic model
            CurrencyModel model = CreateModel (code);
            model.Name = helper.AsString(1);

            return model;
        }

        /// <summary>
        /// Public so callers can build a model from a code alone. Name is left unset.
        /// </summary>
        public CurrencyModel CreateModel (string code)
        {
            CurrencyModel model = new CurrencyModel ()
            {
                Code = code
            };

            return model;
        }
    }
}
