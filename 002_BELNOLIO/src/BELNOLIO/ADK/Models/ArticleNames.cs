/*
 * Maps rows of the ARTBEN table to string properties, each read and written through AdkHelper by
 * its token index. AdkNavFind applies the sort order, loads the article number into field 1 and
 * the code into field 0, and runs AdkFind2. When exactMatch is true, it accepts the record it
 * lands on only if that record's trimmed, upper-cased key equals the key it was asked for.
 */
using System;
using System.Runtime.ExceptionServices;
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Attributes;

namespace BELNOLIO.Adk.Models
{
    [AdminDBTableName("ARTBEN")]
    public class ArticleNames : AdkModel
    {
        public ArticleNames() : base(AdkTables.ArticleNames)
        {
            // AdkNavFind passes this order to AdkSetSortOrder before each search.
            AdkSortOrder = ADK_SORT_ORDER.ASO_ART_BEN_X;
        }

        [AdminDBTableName("SPRAAKKOD")]
        public string Code { get { return AsString((int)ADK_TOKEN_VALUES.BEN_SPRAAKKOD); } set { SetAsString((int)ADK_TOKEN_VALUES.BEN_SPRAAKKOD, value); } }

        [AdminDBTableName("ARTNR")]
        public string Artnr { get { return AsString((int)ADK_TOKEN_VALUES.BEN_ARTNR); } set { SetAsString((int)ADK_TOKEN_VALUES.BEN_ARTNR, value); } }

        [AdminDBTableName("BENAEMN")]
        public string Name { get { return AsString((int)ADK_TOKEN_VALUES.BEN_BENAEMN); } set { SetAsString((int)ADK_TOKEN_VALUES.BEN_BENAEMN, value); } }

        [AdminDBTableName("BENAEMN_X")]
        public string Name2 { get { return AsString((int)ADK_TOKEN_VALUES.BEN_BENAEMN_X); } set { SetAsString((int)ADK_TOKEN_VALUES.BEN_BENAEMN_X, value); } }

        [AdminDBTableName("TIMESTAMP")]
        public DateTime Timestamp { get { return AsDateTime((int)ADK_TOKEN_VALUES.BEN_TIMESTAMP); } }

        [HandleProcessCorruptedStateExceptions]
        public virtual bool AdkNavFind(string artnr, string code, bool exactMatch)
        {
            bool retVal = false;

            try
            {
                ADKERROR err = AdkNet4Wrapper.Api.AdkSetSortOrder(adkstruct, AdkSortOrder);
                HandleError(err);

                SetAsString(1, artnr);
                SetAsString(0, code);

                // Code 0 goes on to the match check, 115 returns false without raising, and any
                // other code goes to HandleError.
                err = AdkNet4Wrapper.Api.AdkFind2(adkstruct, 0);
                switch (err.lRc)
                {
                    case 0:
                        break;
                    case 115:
                        return false;
                    default:
                        HandleError(err);
                        break;
                }

                if (exactMatch)
                {
                    // Key is joined with an underscore: a stored ' A1 ' and 'sv' gives 'A1_sv'.
                    // The same string is built from the arguments, and both are upper-cased before
                    // CompareTo.
                    string Cmpstr = AsString(1).Trim() + "_" + AsString(0).Trim();
                    string Findstr = artnr.Trim() + "_" + code.Trim();

                    if (Cmpstr.ToUpper().CompareTo(Findstr.ToUpper()) == 0)
                        retVal = true;
                }
                else
                    retVal = true;
            }
            catch (Exception Ex)
            {
                // Every exception, including those raised by HandleError, is rethrown with the
                // searched key 'artnr_code' in the message. The original exception is not kept as
                // InnerException.
                throw new System.Exception(string.Format("AdkNavFind:: [{0:s}] - {1:s}", artnr + "_" + code, Ex.Message));
            }


            return retVal;
        }
    }
}
