/*
 * Looks up accounts by code in the account table and turns the matching row into an AccountModel
 * with code, name and two permission flags. Init must run before Get or GetCached, because both
 * use the table helper it creates. Get returns null when no row matches. GetCached throws instead,
 * and keeps every account it finds in a dictionary.
 */
using System;
using System.Collections.Generic;

using BELNOLIO.Adk;
using BildDokument.Models;

namespace BildDokument.Controllers
{
    public class AccountController
    {
        private static AccountController instance;
        private AdkHelper adkaccount = null;
        /// <summary>
        /// Filled only by GetCached. Keys compare case-sensitively and entries are never removed.
        /// </summary>
        private Dictionary<string, AccountModel> accounts = null;

        public static AccountController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AccountController();
                }

                return instance;
            }
        }

        public void Init ()
        {
            this.adkaccount = new AdkHelper (AdkTables.Accounts);
            this.adkaccount.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.NAME301;
        }

        public Models.AccountModel Get(string code)
        {
            AccountModel model = null;

            // A match leaves the helper on the found row, which CreateModel then reads column by
            // column.
            if (this.adkaccount.AdkNavFind (code, true, true))
            {
                model = CreateModel (this.adkaccount);
            }

            return model;
        }

        public AccountModel GetCached (string code)
        {
            if (this.accounts == null) {
                this.accounts = new Dictionary<string, AccountModel>();
            }

            // Unknown codes are never stored, so asking again for one searches the table again and
            // throws again.
            if (this.accounts.ContainsKey (code)) {
                // returns cached account
                return this.accounts[code];
            }

            // Tries to find account in adk
            AccountModel model = Get (code);

            // Not found, throw error 
            if (model == null) {
                throw new Exception ("No such account: " + code);
            }

            // Saves model for caching!
            this.accounts[code] = model;

            return model;
        }

        private AccountModel CreateModel (AdkHelper helper)
        {
            var cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture ("sv-SE");

            // Gets code
            string code = helper.AsString(1);

            // Create basic model
            AccountModel model = CreateModel (code);
            model.Name = helper.AsString(2);

            model.AllowsProfitCentre = false;
            string stringProfitCentre = helper.AsString (8);
            // Column 8 sets the profit-centre flag when it holds "A" or "O" in either case, so "o"
            // also gives true. Any other value, including empty, leaves the flag false.
            if (stringProfitCentre.ToUpper().Equals("A") || stringProfitCentre.ToUpper().Equals("O")) {
                model.AllowsProfitCentre = true;
            }

            model.AllowsProject = false;
            // Column 10 sets the project flag by the same rule.
            string stringProject = helper.AsString (10);
            if (stringProject.ToUpper().Equals("A") || stringProject.ToUpper().Equals("O")) {
                model.AllowsProject = true;
            }

            return model;
        }

        /// <summary>
        /// Sets only the code. The row-reading overload fills Name and the flags afterwards.
        /// </summary>
        private AccountModel CreateModel (string code)
        {
            AccountModel model = new AccountModel ()
            {
                AccountCode = code
            };

            return model;
        }
    }
}
