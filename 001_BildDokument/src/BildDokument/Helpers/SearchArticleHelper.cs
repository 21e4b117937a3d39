/*
 * Builds the SQL text for a stock-article search over the art table from optional filter values. A
 * caller fills the filter properties, calls CreateQuery, and reads Query from the returned
 * SearchArticleQuery, which joins a fixed column list with the generated WHERE clause. Article and
 * group ranges work the same way: a lone From value is a prefix match, From plus To is an
 * inclusive range, and a To value without From is ignored. Every query is limited to rows with
 * lagervara equal to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BildDokument.Helpers
{
    public class SearchArticleHelper
    {
        public string ArticleFrom { get; set; }
        public string ArticleTo { get; set; }
        public string ArticleGroupFrom { get; set; }
        public string ArticleGroupTo { get; set; }
        public string NameStartsWith { get; set; }
        public bool? ExcludeInactive { get; set; }
        public bool? ExcludeClosed { get; set; }

        /// <summary>
        /// Each filled filter adds one condition. For example ArticleFrom "10" with NameStartsWith
        /// "bo" gives WHERE (artnr like '10%') and (Upper(benaemn) like Upper('bo%')) and
        /// (lagervara) = 1, apart from extra spaces.
        /// </summary>
        public SearchArticleQuery CreateQuery()
        {
            SearchArticleQuery ret = new SearchArticleQuery();

            List<string> whereClause = new List<string>();

            if (!String.IsNullOrWhiteSpace(ArticleFrom) && (String.IsNullOrWhiteSpace(ArticleTo)))
            {
                whereClause.Add(String.Format(" (artnr like '{0}%' ) ", Escape(ArticleFrom)));
            }
            else if ((!String.IsNullOrWhiteSpace(ArticleFrom)) && (!String.IsNullOrWhiteSpace(ArticleTo)))
            {
                // Both ends are inclusive, so the rows whose artnr equals ArticleFrom or ArticleTo
                // are returned.
                whereClause.Add(String.Format(" ( (artnr >= '{0}') and (artnr <= '{1}' ) )", Escape(ArticleFrom), Escape(ArticleTo)));
            }

            if (!String.IsNullOrWhiteSpace(ArticleGroupFrom) && String.IsNullOrWhiteSpace(ArticleGroupTo))
            {
                whereClause.Add(String.Format(" (artgrp like '{0}%' ) ", Escape(ArticleGroupFrom)));
            }
            else if (!String.IsNullOrWhiteSpace(ArticleGroupFrom) && !String.IsNullOrWhiteSpace(ArticleGroupTo))
            {
                whereClause.Add(String.Format(" ( (artgrp >= '{0}') and (artgrp <= '{1}' ) )", Escape(ArticleGroupFrom), Escape(ArticleGroupTo)));
            }

            if (!String.IsNullOrWhiteSpace(NameStartsWith))
            {
                // Upper on both sides makes the name prefix match ignore letter case.
                whereClause.Add(String.Format(" (Upper(benaemn) like Upper('{0}%') ) ", Escape(NameStartsWith)));
            }

            // This condition is added unconditionally, so Where is always set and never empty
            // after CreateQuery.
            whereClause.Add(" (lagervara) = 1 ");

            if (whereClause.Count > 0)
            {
                // All conditions are joined with and, so a row must pass every filter that was
                // filled.
                ret.Where = " WHERE " + String.Join(" and ", whereClause.ToArray());
            }

            return ret;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal: O'Neil becomes
        /// O''Neil. It is only called with values already checked as non-blank.
        /// </summary>
        private static string Escape(string value)
        {
            return value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Holds the select and where parts separately so a caller can change either before reading
    /// Query.
    /// </summary>
    public class SearchArticleQuery
    {
        public SearchArticleQuery()
        {
            Select = "select artnr, benaemn, artgrp, ackant, ackant_f from art ";
            Parameters = new List<KeyValuePair<string, object>>();
        }

        public string Select { get; set; }
        public string Where { get; set; }
        /// <summary>
        /// Recomputed on every read. If Where is still null, the result is the select text plus a
        /// trailing space.
        /// </summary>
        public string Query { get { return String.Format("{0} {1}", this.Select, this.Where); } }
        public List<KeyValuePair<string, object>> Parameters { get; set; }
    }
}
