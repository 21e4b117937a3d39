/*
 * Finds a profit centre by code in its table and builds a ProfitCentreModel from column 1 (code)
 * and column 2 (name). Column 0 is never read. Get returns null when no row matches and needs Init
 * first.
 */
using BELNOLIO.Adk;
using BildDokument.Models;

namespace BildDokument.Controllers
{
    public class ProfitCentreController
    {
        private static ProfitCentreController instance;
        /// <summary>
        /// Holds the profit-centre table. It stays null until Init runs.
        /// </summary>
        private AdkHelper adkprofitcentre = null;

        public static ProfitCentreController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProfitCentreController();
                }

                return instance;
            }
        }

        public void Init ()
        {
            this.adkprofitcentre = new AdkHelper (AdkTables.ProfitCentres);
            this.adkprofitcentre.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.PROFITCENTRE301;
        }

        public ProfitCentreModel Get(string code)
        {
            ProfitCentreModel model = null;

            // A match leaves the helper on the found row for CreateModel to read.
            if (this.adkprofitcentre.AdkNavFind (code, true, true))
            {
                model = CreateModel (this.adkprofitcentre);
            }

            return model;
        }

        private ProfitCentreModel CreateModel (AdkHelper helper)
        {
            // Gets code
            string code = helper.AsString(1);

            // Create basic model
            ProfitCentreModel model = CreateModel (code);
            model.Name = helper.AsString(2);

            return model;
        }

        /// <summary>
        /// Builds a model holding only the code, with Name unset.
        /// </summary>
        public ProfitCentreModel CreateModel (string code)
        {
            ProfitCentreModel model = new ProfitCentreModel ()
            {
                Code = code
            };

            return model;
        }
    }
}
