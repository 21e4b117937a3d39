/*
 * Register entries that the account, currency, project and profit centre lookups return.
 */
using System;

namespace BildDokument.Models
{
    /// <summary>
    /// The two Allows flags are plain values with no checks of their own. They stay false when the
    /// lookup that fills the model leaves them unset.
    /// </summary>
    public class AccountModel
    {
        public string AccountCode { get; set; }
        public string Name { get; set; }
        public bool AllowsProfitCentre { get; set; }
        public bool AllowsProject { get; set; }
    }

    public class CurrencyModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class ProjectModel
    {
        public string ProjectCode { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// StartDate and EndDate are non-nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class ProfitCentreModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
