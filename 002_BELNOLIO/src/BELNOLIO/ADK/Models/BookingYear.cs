/*
 * Read-only model over the VerificateYears table in ADK_SORT_VERIF_YEAR order. Id, Start and End
 * read fields 0, 1 and 2 of the current record, and none of them has a setter.
 */
using AdkNet4Wrapper;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;
using System;

namespace BELNOLIO.Adk.Models
{
    public class BookingYear : AdkModel
    {
        public BookingYear() : base(AdkTables.VerificateYears)
        {
            this.AdkSortOrder = ADK_SORT_ORDER.ADK_SORT_VERIF_YEAR;
        }

        public String Id
        {
            get { return AsString(0); }
        }

        public DateTime Start
        {
            get { return AsDateTime(1); }
        }

        public DateTime End
        {
            get { return AsDateTime(2); }
        }

    }
}
