/*
 * Turns the ADK register models (booking years, sellers, dispatchers, countries, languages, profit
 * centres, article names) into plain lists and code-keyed dictionaries, and writes strings into
 * model properties cut to a length limit. The lists for booking years, sellers, dispatchers and
 * countries are built by stepping the model's own record cursor from first to last and copying
 * each record into a small LM object. Every ToDict method builds on the matching list, drops
 * entries with an empty key, upper-cases the key and keeps the first entry for each key. The
 * truncation helpers use reflection to find the named property and an AdminLengthAttribute that
 * caps the stored length.
 */
using BELNOLIO.Adk;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;
using BeltaVex.Helpers;
using BELNOLIO.Adk.Models;
using BeltaVex;

namespace BeltaVex.Extensions
{
    public static class ArticleNameExtension
    {
        /// <summary>
        /// Return the ArticleNames Meta file
        /// </summary>
        /// <param name="model">Returns a list of Names for the articles</param>
        public static List<ArticleNameLM> GetAll(this BELNOLIO.Adk.Models.ArticleNames model)
            {
            return BeltaVex.Helpers.ArticleNameHelper<ArticleNameLM>.Get(model);
            }

        /// <summary>
        /// Return the ArticleNames
        /// </summary>
        /// <param name="articlenumbers">that needs to be retrived</param>
        public static List<ArticleNameLM> GetAll(this BELNOLIO.Adk.Models.ArticleNames model, string[] articlenumbers)
            {
            // The helper receives only articlenumbers; the model is the extension target and is
            // not passed on.
            return BeltaVex.Helpers.ArticleNameHelper<ArticleNameLM>.Get(articlenumbers);
            }
        }

    public static class AutoTruncate
        {
        /// <summary>
        /// Leaves the property untouched when val is null, empty or whitespace, so an existing
        /// value is not overwritten with blank text; otherwise it behaves like AutoTrunc.
        /// </summary>
        public static void AutoTruncNonEmpty(this AdkModel sourceObject, string name, string val)
            {
            if (string.IsNullOrWhiteSpace(val))
                {
                return;
                }

            SetTruncated(sourceObject, name, val == null ? string.Empty : val);
            }

        /// <summary>
        /// Unlike AutoTruncNonEmpty, a null val is turned into an empty string and written, which
        /// clears the property.
        /// </summary>
        public static void AutoTrunc(this AdkModel sourceObject, string name, string val)
            {
            SetTruncated(sourceObject, name, val == null ? string.Empty : val);
            }

        /// <summary>
        /// Looks up the public property by name on the runtime type and requires a setter. If the
        /// property carries an AdminLengthAttribute, val is cut to its MaximumLength before
        /// setting. Example: with MaximumLength 5, "Stockholm" is stored as "Stock", while "Ume" is
        /// stored as is because Math.Min picks its length 3. Any failure, including a name that
        /// matches no property or a value the property type cannot take, is rethrown with the type
        /// and property name and the original exception as inner exception.
        /// </summary>
        static void SetTruncated(this AdkModel sourceObject, string name, string val)
            {
            try
                {
                PropertyInfo prop = sourceObject.GetType().GetProperty(name);
                if (prop.GetSetMethod() == null)
                    {
                    throw new Exception(" name har ingen set metod");
                    }
                object Metadata = prop.GetCustomAttributes(typeof(BELNOLIO.Adk.Models.AdminLengthAttribute), true).FirstOrDefault();
                // Without the attribute there is no limit, so the full string is stored.
                if (Metadata == null)
                    {
                    // no meta info ,so set and return 
                    prop.SetValue(sourceObject, val, null);
                    return;
                    ;
                    }
                var val2 = val?.Substring(0, Math.Min(val.Length, ((BELNOLIO.Adk.Models.AdminLengthAttribute)Metadata).MaximumLength));
                prop.SetValue(sourceObject, val2, null);
                }
            catch (Exception e)
                {
                throw new Exception("Failed on property " + sourceObject.GetType().Name + "." + name + ".", e);
                }
            }
        }

    public static class BELNOLIOStringHelperExtension
    {
        /// <summary>
        /// ='ToUpper(Isnull(",", ''))'
        /// example 
        /// category. ToUpperNull(""))
        /// 
        /// </summary>

       public static string ToUpperNull(this string str, string def = "")
           {
            // A null str is replaced by def before conversion, so null.ToUpperNull() gives an
            // empty string and null.ToUpperNull("x") gives "X"; ToUpper uses the current culture.
            return ((str ?? def).ToUpper());
           }

        public static string ToLowerNull(this string str, string def = "")
           {
            // Same null handling as ToUpperNull, but converting to lower case.
            return ((str ?? def).ToLower());
           }

       }

    public static class LanguageHelperExtension
        {
        public static List<LanguageLookupModel> GetAll(this BELNOLIO.Adk.Models.Language model)
            {
            return BeltaVex.Helpers.LanguageHelper<LanguageLookupModel>.GetAll(model);
            }

        public static Dictionary<string, LanguageLookupModel> ToDictCode(this BELNOLIO.Adk.Models.Language model)
            {
            List<LanguageLookupModel> list = model.GetAll();
            // Entries with a null or empty Code are dropped first. Codes are then compared
            // upper-cased, so "se" and "SE" fall into one group and only the first in list order
            // is kept; without the GroupBy, ToDictionary would throw on such duplicates.
            return list.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code ?? string.Empty).ToUpper(), d => d);
            }
        }

    public static class ProfitCentreHelperExtension
    {
        public static Dictionary<string, ProfitCentreLM> ToDictCode(this BELNOLIO.Adk.Models.ProfitCentre model)
        {
           
            // Reads the list straight from the helper, the same source that GetAll below uses.
            List<ProfitCentreLM> list = ProfitCentreHelper<ProfitCentreLM>.GetAll(model);

            // Same empty-skip, upper-case and first-wins rule as the language dictionary.
            return list.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code ?? string.Empty).ToUpper(), d => d);
        }

        public static List<ProfitCentreLM> GetAll(this BELNOLIO.Adk.Models.ProfitCentre model)
        {
            return ProfitCentreHelper<ProfitCentreLM>.GetAll(model);
        }
    }


    public static class BookingYearExtension
        {

        /// <summary>
        /// Walks the model's records with AdkNavFirst and AdkNavNext. Each LM object is built from
        /// the current record before the cursor moves, so the first record is included. An empty
        /// register, where AdkNavFirst returns false, yields an empty list.
        /// </summary>
        public static List<BookingYearLM> GetAll(this BookingYear model)
            {
            List<BookingYearLM> retval = new List<BookingYearLM>();
            bool loop = model.AdkNavFirst();
            while (loop)
                {
                BookingYearLM item = new BookingYearLM(model);
                loop = model.AdkNavNext(1);
                retval.Add(item);
                }
            return retval;
            }

        public static Dictionary<string, BookingYearLM> ToDictCode(this BookingYear model)
            {
            List<BookingYearLM> list = model.GetAll();
            // Keyed on Id rather than a code, upper-cased, with the same empty-skip and first-wins
            // rule as the other ToDict methods.
            return list.Where(w => !string.IsNullOrEmpty(w.Id)).GroupBy(w => (w.Id ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Id ?? string.Empty).ToUpper(), d => d);
            }
        }

    /// <summary>
    /// Snapshot of one booking year record, copied at construction so its values stay as they were
    /// after the model's cursor moves on.
    /// </summary>
    public class BookingYearLM
        {
        public BookingYearLM(BELNOLIO.Adk.Models.BookingYear model)
            {
            this.Id = model.Id;
            this.Start = model.Start;
            this.End = model.End;
            ;
            }

        public string Id { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }
        }


    public static class SellerHelperExtension
        {
        /// <summary>
        /// Same cursor walk as the booking year list, with one SellerLM per record.
        /// </summary>
        public static List<SellerLM> GetAll(this BELNOLIO.Adk.Models.Seller model)
            {
            List<SellerLM> retval = new List<SellerLM>();
            bool loop = model.AdkNavFirst();
            while (loop)
                {
                SellerLM item = new SellerLM(model);
                loop = model.AdkNavNext(1);
                retval.Add(item);
                }
            return retval;
            }


        /// <summary>
        /// Reads the whole register and keeps the entries flagged IsSeller; an entry flagged both
        /// as seller and as reference appears both here and in GetAllRefs.
        /// </summary>
        public static List<SellerLM> GetAllSellers(this BELNOLIO.Adk.Models.Seller model)
            {
            List<SellerLM> sellers = GetAll(model);
            return sellers.Where(w => w.IsSeller).ToList();
            }



        public static List<SellerLM> GetAllRefs(this BELNOLIO.Adk.Models.Seller model)
            {
            List<SellerLM> sellers = GetAll(model);
            return sellers.Where(w => w.IsReference).ToList();
            }

        public static Dictionary<string, SellerLM> ToDictCode(this BELNOLIO.Adk.Models.Seller model)
            {
            List<SellerLM> sellers = model.GetAll();

            // Same empty-skip, upper-case and first-wins rule, keyed on Code.
            return sellers.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code ?? string.Empty).ToUpper(), d => d);
            }
        }

    public class SellerLM
        {

        /// <summary>
        /// Name and the two flags can only be set here, while Code stays publicly settable.
        /// </summary>
        public SellerLM(BELNOLIO.Adk.Models.Seller model)
            {
            this.Code = model.Code;
            this.Name = model.Name;
            this.IsSeller = model.IsSeller;
            this.IsReference = model.IsReference;
           ;
            }

    

        public string Code { get; set; }

        public string Name { get; private set; }

        public bool IsSeller { get; private set; }

        public bool IsReference { get; private set; }
        }




    public static class DispatcherHelperExtension
        {
        /// <summary>
        /// Same cursor walk as the booking year list, with one DispatcherLM per record.
        /// </summary>
        public static List<DispatcherLM> GetAll(this BELNOLIO.Adk.Models.Dispatcher model)
            {
            List<DispatcherLM> retval = new List<DispatcherLM>();
            bool loop = model.AdkNavFirst();
            while (loop)
                {
                DispatcherLM item = new DispatcherLM(model);
                loop = model.AdkNavNext(1);
                retval.Add(item);
                }
            return retval;
            }

        public static Dictionary<string, DispatcherLM> ToDictCode(this BELNOLIO.Adk.Models.Dispatcher model)
            {
            List<DispatcherLM> list = model.GetAll();
            return list.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code ?? string.Empty).ToUpper(), d => d);
            }
        
        [Obsolete("This method is wronglynamed use ToDictOurCustomerNo instead")]
        public static Dictionary<string, DispatcherLM> ToDictISO(this BELNOLIO.Adk.Models.Dispatcher model)
            {
            // Forwards unchanged, so both methods return the same dictionary keyed on the customer
            // number.
            return ToDictOurCustomerNo(model);
            }
        
        public static Dictionary<string, DispatcherLM> ToDictOurCustomerNo(this BELNOLIO.Adk.Models.Dispatcher model)
            {
            List<DispatcherLM> list = model.GetAll();
            // Keyed on OurCustomerNo rather than Code, so a dispatcher without a customer number
            // is left out even if it has a code.
            return list.Where(w => !string.IsNullOrEmpty(w.OurCustomerNo)).GroupBy(w => (w.OurCustomerNo ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.OurCustomerNo ?? string.Empty).ToUpper(), d => d);
            }
        }

    public class DispatcherLM
        {
        /// <summary>
        /// Code takes the model's Id and OurCustomerNo takes its Our_customer_number; ToDictCode
        /// and ToDictOurCustomerNo key on these two values.
        /// </summary>
        public DispatcherLM(BELNOLIO.Adk.Models.Dispatcher model)
            {
            this.Code = model.Id;
            this.Text = model.Text;
            this.OurCustomerNo = model.Our_customer_number;
            ;
            }

        public string Code { get; set; }
        public string OurCustomerNo { get; set; }
        public string Text { get; set; }

      }

    public static class CountryHelperExtension
        {
         /// <summary>
         /// Same cursor walk as the booking year list, with one CountryLM per record.
         /// </summary>
         public static List<CountryLM> GetAll(this BELNOLIO.Adk.Models.Country model)
             {
             List<CountryLM> retval = new List<CountryLM>();
             bool loop = model.AdkNavFirst();
             while (loop)
                 {
                 CountryLM item = new CountryLM(model);
                 loop = model.AdkNavNext(1);
                 retval.Add(item);
                 }
             return retval;
             }

        public static Dictionary<string, CountryLM> ToDictCode(this BELNOLIO.Adk.Models.Country model)
           {
             List<CountryLM> list = model.GetAll();
             return list.Where(w => !string.IsNullOrEmpty(w.Code)).GroupBy(w => (w.Code ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.Code ?? string.Empty).ToUpper(), d => d);
            }

        public static Dictionary<string, CountryLM> ToDictISO(this BELNOLIO.Adk.Models.Country model)
        {
            List<CountryLM> list = model.GetAll();
            // Keyed on ISO, upper-cased; countries without an ISO value are omitted, and
            // duplicates keep the first entry.
            return list.Where(w => !string.IsNullOrEmpty(w.ISO)).GroupBy(w => (w.ISO ?? string.Empty).ToUpper()).Select(y => y.First()).ToDictionary(d => (d.ISO ?? string.Empty).ToUpper(), d => d);
        }
    }

    public class CountryLM
        {
        /// <summary>
        /// Text holds the model's Name.
        /// </summary>
        public CountryLM(BELNOLIO.Adk.Models.Country model)
            {
            this.ISO = model.ISO;
            this.Code = model.Code;
            this.Text = model.Name;
            ;
            }

        public string Code { get; set; }

        public decimal Decimals { get; set; }

        public string ISO { get; set; }

        public string Text { get; set; }
        }
    }
