/*
 * Holds one supplier invoice row in memory and writes it into the ADK supplier invoice row table
 * at a given record pointer. The properties only store values, except Text, which is cut on
 * assignment. Store copies the text and amount, plus any set account, project and profit centre,
 * into their numbered fields.
 */
using BELNOLIO.Adk;

namespace BildDokument.Controllers
{
    public class AdkSupInvoiceRowDef
    {
        string txt;
        double amount;
        int vatcode;
        int account;
        string rowtype = string.Empty;
        string project = string.Empty;
        string profitcentre = string.Empty;

        public double Amount
        {
            get
            {
                return amount;
            }

            set
            {
                amount = value;
            }
        }

        public int VatCode
        {
            get
            {
                return vatcode;
            }
            set
            {
                vatcode = value;
            }
        }

        public int Account
        {
            get
            {
                return account;
            }
            set
            {
                account = value;
            }
        }
        public string TypeOfRow
        {
            get
            {
                return rowtype;
            }
            set
            {
                rowtype = value;
            }
        }

        public string Project
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }
        }

        public string ProfitCentre
        {
            get
            {
                return profitcentre;
            }
            set
            {
                profitcentre = value;
            }
        }

        public string Text
        {
            get
            {
                return txt;
            }
            set
            {
                // Text keeps at most its first 60 characters, so a 75-character description keeps
                // characters 0 to 59; a null value throws here on Length.
                if(value.Length > 60)
                {
                    txt = value.Substring(0, 60);
                }
                else
                {
                    txt = value;
                }
            }
        }

        public void Store(int pntr)
        {
            // pntr picks the invoice row record the helper writes into; the numbers passed to
            // SetAsString below are field indices in that table.
            var helper = new AdkHelper(AdkTables.SupplierInvoicerows, pntr);

            helper.SetAsString(14, txt);
            // The "0.##" format keeps at most two decimals and drops trailing zeros, so 3.14159
            // becomes "3.14" and 100 becomes "100"; the decimal separator follows the current
            // culture.
            helper.SetAsString(9, amount.ToString("0.##"));

            // An account of 0 counts as unset and leaves its field untouched, as do empty project
            // and profit-centre strings below.
            if (account != 0)
            {
                helper.SetAsString(11, account.ToString());
            }

            if(project != string.Empty)
            {
                helper.SetAsString(13, project);
            }

            if(profitcentre != string.Empty)
            {
                helper.SetAsString(12, profitcentre);
            }
        }

        public void Get(int pntr)
        {

        }
    }
}
