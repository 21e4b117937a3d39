/*
 * Sums booked transaction amounts per account, optionally narrowed by profit centre and project,
 * either as a balance up to a date or as a movement over a period. VerificateHelper.Init must run
 * before GetSumToDate. It loads the account plan, with starting balances, for the date's booking
 * year, plus that year's rows dated up to the date, and keeps only rows whose account is in the
 * plan. VerificatePeriodHelper.Init loads the rows between two dates of a single booking year, and
 * its GetSum adds them without a starting balance. Both classes read rows of the verrad table into
 * VerificateTransaction objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace BeltaVex.Helpers
{
    public class VerificateHelper
    {
        /// <summary>
        /// Class-wide log4net logger, named after the declaring type.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public VerificateTransaction[] Transactions { get; private set; }
        /// <summary>
        /// Keyed by AccountNo as set by CreateFrom(Account); assigned by Init and null until then.
        /// </summary>
        internal Dictionary<string, AccountBalance> AccountPlan { get; private set; }

        public void Init (DateTime endDate)
        {
            var trans = GetTransactionsToDate(endDate);
            var ap = AccountHelper<AccountBalance>.GetActiveForYear(endDate);

            // ToDictionary throws if two accounts share an AccountNo.
            AccountPlan = ap.ToDictionary(w => w.AccountNo);
            // Keeps a row only if its end-trimmed account code equals a plan key exactly, case
            // included.
            Transactions = trans.Where(w => AccountPlan.ContainsKey(w.Account)).ToArray();
            logger.DebugFormat("T={0}, AP = {1}", Transactions.Count(), AccountPlan.Count());
        }

        /// <summary>
        /// Filters are compared upper-cased. A null filter matches all rows, while an empty string
        /// matches only rows whose value is empty. For example, a starting balance of 1000 and
        /// matching amounts 2500 and -500 give 1000 + 2000/100 = 1020.
        /// </summary>
        public double GetSumToDate(string account, string profitcentre = null, string project = null)
        {
            profitcentre = profitcentre?.ToUpper();
            project = project?.ToUpper();

            double start = 0;
            // The starting balance belongs to the whole account, so it is added only when neither
            // filter is set; null, empty or whitespace counts as unset here.
            if (AccountPlan.ContainsKey(account) && string.IsNullOrWhiteSpace(profitcentre) && string.IsNullOrWhiteSpace(project))
                start = AccountPlan[account].StartingBalance;
            var accTrans = Transactions.Where(w => w.Account == account).ToArray();
            // An account missing from the plan has no rows left after Init, so its sum is 0. The
            // total is divided by 100 here, unlike VerificatePeriodHelper.GetSum, which returns
            // the raw total.
            var sum = accTrans.Where(w => (profitcentre == null || profitcentre == (w.ProfitCentre ?? string.Empty).ToUpper())
                && (project == null || project == (w.Project ?? string.Empty).ToUpper())
                ).Sum(q => q.Amount)/100d;
            return start + sum;
            
        }
        /// <summary>
        /// Can be called on its own: it reads the database on each call and does not touch
        /// Transactions or AccountPlan.
        /// </summary>
        public VerificateTransaction[] GetTransactionsToDate(DateTime date)
        {
            List<VerificateTransaction> transactions = new List<VerificateTransaction>();
            var yearstr = BELNOLIO.Adk.AdkHelper.GetBookingYear(date);
            BeltaVex.Extensions.BookingYearLM year = null;
            using (BELNOLIO.Adk.Models.BookingYear by = new BELNOLIO.Adk.Models.BookingYear())
            {
                // Single throws unless exactly one booking year has this id.
                year = BeltaVex.Extensions.BookingYearExtension.GetAll(by).Where(w => w.Id == yearstr).Single();

            }

            // Only rows with definitiv=1 and struken=0 are read; the year is filtered afterwards
            // in code, not in SQL.
            var sql = @"select * from verrad where definitiv=1 and struken = 0 and ( datum <= ? )";
            using (DataTable dt = new DataTable())
            {
                using (var sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                {
                    var parms = new List<System.Data.OleDb.OleDbParameter>();

                    // OleDb binds ? markers by position, so the name p3 plays no part; the full
                    // DateTime, time of day included, is compared with datum.
                    parms.Add(new System.Data.OleDb.OleDbParameter("p3",date));
                    using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, sqlHelper.Connection))
                    {
                        if (parms.Count > 0)
                        {
                            cmd.Parameters.AddRange(parms.ToArray());
                        }
                        using (System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(cmd))
                        {
                            dt.TableName = "Verifikationsrader";
                            dataAdapter.Fill(dt);
                        }
                    }
                }
                // An empty result returns an empty array.
                if (dt.Rows.Count == 0)
                    return transactions.ToArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var tr = new VerificateTransaction ();
                    // A null amount counts as 0 and a null date becomes DateTime.MinValue; KONTO
                    // below is trimmed only at its end.
                    tr.Amount = row["belopp"] == DBNull.Value ? 0 : Convert.ToDouble(row["belopp"]);
                    tr.ProfitCentre = (row["RESENH"] == DBNull.Value ? "" : row["RESENH"].ToString()).Trim();
                    tr.TransDate = row["DATUM"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DATUM"]);
                    // VER_SERIE, AAR_ID and KONTO are read without a DBNull check;
                    // DBNull.Value.ToString() gives an empty string.
                    tr.VerSeries = row["VER_SERIE"].ToString().Trim();
                    tr.YearId = row["AAR_ID"].ToString().Trim();
                    tr.Account = row["KONTO"].ToString().TrimEnd();
                    tr.Project = (row["PROJEKT"] == DBNull.Value ? "" : row["PROJEKT"].ToString()).Trim();
                    // Earlier years are in the opening balance already.
                    if (tr.YearId == year.Id)
                        transactions.Add(tr);
                }
            }
            return transactions.ToArray();
        }
    }

    /// <summary>
    /// Account model used by VerificateHelper. Only the CreateFrom(Account) overload sets
    /// StartingBalance, Active and Name, which GetSumToDate relies on; the DataRow and string
    /// overloads set just YearId and AccountNo.
    /// </summary>
    public class AccountBalance : IAccountCacheModel
    {
        public double StartingBalance { get; private set; }
        public bool Active { get; private set; }
        public string YearId { get; private set; }
        public string AccountNo { get; private set; }
        public string Name { get; set; }

        public void CreateFrom(BELNOLIO.Adk.Models.Account a)
        {
            StartingBalance = a.Balance;
            Active = a.Active;
            AccountNo = a.AccountCode;
            Name = a.AccountName;
        }

        public void CreateFrom(System.Data.DataRow item)
        {
            
            YearId = (item["AAR_ID"] == DBNull.Value ? string.Empty : item["AAR_ID"].ToString()).TrimEnd ();
            // Upper-cased here, while the Account overload keeps AccountCode as given.
            AccountNo = (item["KONTO"] == DBNull.Value ? string.Empty : item["KONTO"].ToString()).TrimEnd ().ToUpper ();
        }

        public void CreateFrom(string accountCode, string yearId)
        {
            this.AccountNo = accountCode;
            this.YearId = yearId;
        }
    }
    public class VerificatePeriodHelper
    {
        public VerificateTransaction[] Transactions { get; private set; }
        /// <summary>
        /// Replaces Transactions on each call, and must run before GetSum.
        /// </summary>
        public void Init (DateTime start, DateTime end)
        {
            Transactions = GetTransactionsForPeriod(start, end);
        }
        /// <summary>
        /// Adds no starting balance and divides by nothing, so rows of 300 and -100 on the account
        /// give 200. Filters work as in GetSumToDate, so "abc" matches profit centre "ABC".
        /// </summary>
        public double GetSum(string account, string profitcentre = null, string project = null)
        {

            profitcentre = profitcentre?.ToUpper();
            project = project?.ToUpper();
            return Transactions.Where(w => w.Account == account 
                && (profitcentre == null ||profitcentre == (w.ProfitCentre??string.Empty).ToUpper())
                && (project == null || project == (w.Project??string.Empty).ToUpper())
                ).ToArray().Sum(q=>q.Amount);
        }

        public VerificateTransaction[] GetTransactionsForPeriod(DateTime start, DateTime end)
        {
            List<VerificateTransaction> transactions = new List<VerificateTransaction>();
            var yearids = BELNOLIO.Adk.AdkHelper.GetBookingYearsForPeriod(start, end);
            // First throws if no booking year is returned for the period.
            string yearstr = yearids.First();
            // A period that crosses a booking-year boundary throws, so callers must split it per
            // year.
            if (yearids.Count() > 1)
            {
                throw new Exception("Perioden sträcker sig över två bokföringsår, vilket inte är tillåtet");
            }

            BeltaVex.Extensions.BookingYearLM year = null;
            using (BELNOLIO.Adk.Models.BookingYear by = new BELNOLIO.Adk.Models.BookingYear())
            {
                // Single throws unless exactly one booking year has this id.
                year = BeltaVex.Extensions.BookingYearExtension.GetAll(by).Where(w => w.Id == yearstr).Single();
            }

            // Unlike the to-date query, there is no definitiv condition, so rows are read whatever
            // their definitiv value. Both date bounds are inclusive.
            var sql = @"select * from verrad where aar_id = ? and struken = 0 and ( datum >= ? and datum <= ? )";
            using (DataTable dt = new DataTable())
            {
                using (var sqlHelper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
                {
                    // The order must follow the ? markers: year id, start, end. .Date drops any
                    // time of day from both bounds.
                    var parms = new List<System.Data.OleDb.OleDbParameter>()
                        {
                            new System.Data.OleDb.OleDbParameter("p1", yearstr),
                            new System.Data.OleDb.OleDbParameter("p2",start.Date),
                            new System.Data.OleDb.OleDbParameter("p3",end.Date)
                        };
                    using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, sqlHelper.Connection))
                    {
                        if (parms.Count > 0)
                        {
                            cmd.Parameters.AddRange(parms.ToArray());
                        }
                        using (System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter(cmd))
                        {
                            dt.TableName = "Verifikationsrader";
                            dataAdapter.Fill(dt);
                        }
                    }
                }
                if (dt.Rows.Count == 0)
                    return transactions.ToArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    VerificateTransaction tr = new VerificateTransaction ();

                    // Every field is null-checked and fully trimmed here; VerSeries stays null on
                    // this path.
                    tr.YearId = (row["aar_id"] == DBNull.Value ? string.Empty : row["aar_id"].ToString()).Trim();
                    tr.Account = (row["konto"] == DBNull.Value ? string.Empty : row["konto"].ToString()).Trim();
                    tr.Amount = row["belopp"] == DBNull.Value ? 0 : System.Convert.ToDouble(row["belopp"]);
                    tr.ProfitCentre = (row["resenh"] == DBNull.Value ? string.Empty : row["resenh"].ToString()).Trim();
                    tr.Project = (row["projekt"] == DBNull.Value ? string.Empty : row["projekt"].ToString()).Trim();
                    tr.TransDate = row["datum"] == DBNull.Value ? DateTime.MinValue : System.Convert.ToDateTime(row["datum"]);

                    transactions.Add(tr);
                }
            }
            return transactions.ToArray();
        }
    }

    /// <summary>
    /// The setters are internal, so only code in this assembly fills these rows.
    /// </summary>
    public class VerificateTransaction
    {
        public string YearId { get; internal set; }
        public string Account { get; internal set; }
        public double Amount { get; internal set; }
        public string ProfitCentre { get; internal set; }
        public DateTime TransDate { get; internal set; }
        public string VerSeries { get; internal set; }
        public string Project { get; internal set; }
    }
}
