/*
 * A short example of the library as another program uses it: connects to a company, adds an article through
 * its ADK model and reads it back, reads the customers through CustomerHelper<T> with a cache model of its
 * own, and the currencies of the common files through an SQL helper.
 * Usage: LibraryExample.exe <company folder> <common files folder>
 */
using System;
using System.Data;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using BeltaVex.Helpers;

namespace LibraryExample
{
    public class CustomerItem : ICustomerCacheModel
    {
        public string Number { get; set; }
        public string Name { get; set; }

        public void CreateFrom(Customer c)
        {
            Number = c.Number;
            Name = c.Name;
        }

        public void CreateFrom(DataRow r)
        {
            Number = r["KUNDNR"].ToString().Trim();
            Name = r["NAMN"].ToString().Trim();
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string company = args[0];
            AdkUtils.InitDefaultSQLHelper(company);
            AdkUtils.InitCommonFilesHelper(args[1], company);

            using (var adk = new AdkUtils())
            {
                adk.ConnectAdk(null, company);
                Console.WriteLine("Företag: " + AdkUtils.GetCompanyName());

                using (var article = new Article())
                {
                    article.Number = "400";
                    article.Name = "Vinkelhake";
                    article.Price = 129;
                    article.AddRecord();
                }
                using (var article = new Article())
                {
                    article.Get("400");
                    Console.WriteLine($"Ny artikel: {article.Number} {article.Name} {article.Price}");
                }

                foreach (var customer in CustomerHelper<CustomerItem>.GetAll())
                    Console.WriteLine($"Kund: {customer.Number} {customer.Name}");
            }

            using (DataTable currencies = CurrencyHelper<object>.GetAllBySQLAsTable())
            {
                foreach (DataRow row in currencies.Rows)
                    Console.WriteLine("Valuta: " + row[0]);
            }
        }
    }
}
