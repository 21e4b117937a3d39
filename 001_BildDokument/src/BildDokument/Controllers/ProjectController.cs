/*
 * Reads, creates and updates projects in the project table. Get finds a row by code and converts
 * it, parsing the start and end date columns with Swedish culture. Store writes a ProjectModel
 * back: it adds a row when the code is absent and otherwise changes only the name. The public
 * CreateModel supplies fixed default dates, so a model built with it and passed to Store gives a
 * complete new record. Init must run before either call.
 */
using System;
using System.Globalization;

using BELNOLIO.Adk;
using BildDokument.Models;

namespace BildDokument.Controllers
{
    public class ProjectController
    {
        private static ProjectController instance;
        private AdkHelper adkproject = null;

        public static ProjectController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProjectController();
                }

                return instance;
            }
        }

        public void Init ()
        {
            this.adkproject = new AdkHelper (AdkTables.Projects);
            this.adkproject.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.PROJECT301;
        }

        public ProjectModel Get(string code)
        {
            ProjectModel model = null;

            if (this.adkproject.AdkNavFind (code, true, true))
            {
                model = CreateModel (this.adkproject);
            }

            return model;
        }

        public bool Store(ProjectModel model)
        {
            try
            {
                // Set only when the code is absent. It decides between AddRecord and UpdateRecord
                // below.
                bool newRecord = false;

                // Code and dates are written only for new projects. An existing project keeps its
                // stored dates even when the model's dates differ.
                if( !adkproject.AdkNavFind(model.ProjectCode) )
                {
                    // Nytt, lägger till
                    newRecord = true;
                    adkproject.SetAsString(0, model.ProjectCode);
                    adkproject.SetAsDate(2, model.StartDate);
                    adkproject.SetAsDate(3, model.EndDate);
                }
            
                // The name is written in both cases, so it is the only field Store changes on an
                // existing row.
                adkproject.SetAsString(1, model.Name);
            
                if( newRecord )
                {
                    adkproject.AddRecord();
                }
                else
                {
                    adkproject.UpdateRecord();
                }
            }
            catch( Exception x )
            {
                // The new exception carries only the original message, not the original exception,
                // so the full details are only in the log entry.
                LogController.Log.Debug("Store", x );
                throw new Exception("Misslyckades att spara projekt: " + x.Message );
            }

            // Success always returns true. Failure never returns false; it throws.
            return true;
        }


        private ProjectModel CreateModel (AdkHelper helper)
        {
            var cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture ("sv-SE");

            // Gets code
            string code = helper.AsString(0);

            // Create basic model
            ProjectModel model = CreateModel (code);
            model.Name = helper.AsString(1);

            // Gets dates
            model.StartDate = DateTime.Parse (helper.AsString(2), cultureInfo);
            model.EndDate = DateTime.Parse (helper.AsString(3), cultureInfo);

            return model;
        }

        /// <summary>
        /// Fills only the code and the fixed default dates. Name is left for the caller to set
        /// before Store.
        /// </summary>
        public ProjectModel CreateModel (string code)
        {
            ProjectModel model = new ProjectModel ()
            {
                ProjectCode = code,
                StartDate = DateTime.ParseExact ("2008-01-01", "yyyy-MM-dd", CultureInfo.InvariantCulture), 
                EndDate = DateTime.ParseExact ("2030-12-31", "yyyy-MM-dd", CultureInfo.InvariantCulture)
            };

            return model;
        }
    }
}
