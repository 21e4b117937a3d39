/*
 * Runs the database helpers against the demo company, which the constructor sets up through
 * DemoCompany.InitSql before each test, since xUnit creates a new instance of the class for every
 * test. The article tests build a query with SearchArticleHelper, run it through an ODBCHelper
 * from AdkUtils.GetSQLHelper and compare the first column of the rows. The other tests read profit
 * centres, currencies and languages, check that an ODBC error reaches the caller, and check the
 * connection-string and document type-filter builders.
 */
using System;
using System.Data;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.ODBC;
using BeltaVex.Helpers;
using BildDokument.Helpers;
using Xunit;

namespace BildDokument.Tests
{
    public class SqlTests
    {
        public SqlTests()
        {
            DemoCompany.InitSql();
        }

        /// <summary>
        /// Returns the first column of each row, trimmed, in the order the query returns the rows,
        /// so the assertions below check order as well as content.
        /// </summary>
        private static string[] Search(SearchArticleHelper search)
        {
            using (ODBCHelper sql = AdkUtils.GetSQLHelper())
            using (DataTable t = sql.GetAsTable(search.CreateQuery().Query))
            {
                return t.Select().Select(row => row[0].ToString().Trim()).ToArray();
            }
        }

        [Fact]
        public void TheArticleSearchFiltersTheDemoArticles()
        {
            Assert.Equal(new[] { "100", "101", "200", "201", "300" }, Search(new SearchArticleHelper()));
            // With only ArticleFrom set, article 300 is left out, so this bound alone does not act
            // as an open-ended lower limit.
            Assert.Equal(new[] { "200", "201" }, Search(new SearchArticleHelper { ArticleFrom = "2" }));
            // Both bounds are inclusive: 101 and 200 are kept, while 100 and 201 fall outside.
            Assert.Equal(new[] { "101", "200" }, Search(new SearchArticleHelper { ArticleFrom = "101", ArticleTo = "200" }));
            Assert.Equal(new[] { "200", "201" }, Search(new SearchArticleHelper { ArticleGroupFrom = "VERK" }));
            Assert.Equal(new[] { "100", "101" }, Search(new SearchArticleHelper { ArticleGroupFrom = "FAST", ArticleGroupTo = "FAST" }));
            Assert.Equal(new[] { "100" }, Search(new SearchArticleHelper { NameStartsWith = "träskr" }));
        }

        [Fact]
        public void HelpersReadTheCompanyAndTheCommonDatabase()
        {
            var centres = ProfitCentreHelper<ProfitCentreLM>.GetBySQL();
            Assert.Contains(centres, c => c.Code == "NORR");

            using (DataTable currencies = CurrencyHelper<object>.GetAllBySQLAsTable())
            {
                // The codes are sorted before the comparison, because the table's own row order is
                // not part of what is checked.
                Assert.Equal(new[] { "EUR", "SEK", "USD" }, currencies.Select().Select(r => r[0].ToString().Trim()).OrderBy(c => c));
            }
        }

        [Fact]
        public void TheLanguageInsertBindsItsParametersInOrder()
        {
            LanguageHelper<LanguageLookupModel>.AddLanguageBySQL("de", true, "Tyska");
            // The language is inserted as "de" but found as "DE", so the code is expected back in
            // upper case.
            var german = LanguageHelper<LanguageLookupModel>.GetAllBySQL().Single(l => l.Code == "DE");
            Assert.Equal("Tyska", german.Text);
        }

        [Fact]
        public void AQueryOnATableThatDoesNotExistFailsWithTheDatabasesError()
        {
            using (ODBCHelper sql = AdkUtils.GetSQLHelper())
            {
                // The ? placeholder is bound to 1, and the check needs only the database's error
                // text to name the table.
                var ex = Assert.ThrowsAny<Exception>(() => sql.GetAsTable("select * from finnsinte where x = ?", 1));
                Assert.Contains("finnsinte", ex.Message);
            }
        }

        [Fact]
        public void ConnectionStringsKeepEachValueWhole()
        {
            // The password contains ; and =, which would split into extra keys if left unquoted,
            // so parsing the string back shows whether the value comes back whole.
            var ms = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = BELNOLIO.ODBC.AdminConnectionString.GetMSSQLConnectionString("SRV", "DB", "sa", "p;w=d") };
            Assert.Equal("p;w=d", ms["Password"]);
            Assert.Equal("SRV", ms["Data Source"]);
            var settings = new SqlSettings { Servername = "SRV", Username = "sa", Password = "hemligt" };
            Assert.Contains(";password=hemligt;", settings.CreateConnectionString());
        }

        [Fact]
        public void ADocumentModelsTypeFilterHoldsForEachBranchOfTheCondition()
        {
            // The caller's condition must be wrapped in parentheses before the type filter is
            // appended, so that the or cannot bypass the doktyp = 'O' clause.
            Assert.Contains(" and (ordnr = 1 or ordnr = 2)  and doktyp = 'O'", typeof(BELNOLIO.Adk.Models.Order).ToSQL("ordnr = 1 or ordnr = 2"));
        }
    }
}
