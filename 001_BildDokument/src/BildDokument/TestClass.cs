/*
 * Builds a small master/detail data set in memory and opens the FastReport designer on it. There
 * are three Head records, and the second and third each hold three Row items. The list is
 * registered as the data source "Artiklar", so a layout can be designed against nested data.
 */
using System.Collections.Generic;
using FastReport;

namespace BildDokument
{
    public class TestClass
    {
        public static void TestNesting()
        {
            var body = new List<Head>();
            var head = new Head() { Artnr = "100", Name = "Tom" };
            body.Add(head);

            head = new Head() { Artnr = "101", Name = "Kalle" };
            body.Add(head);
            head.Items.Add(new Row() { Text = "asdfasdf", InStock = 5, PriceEach = 5 });
            head.Items.Add(new Row() { Text = "asdfasdf", InStock = 4, PriceEach = 6 });
            head.Items.Add(new Row() { Text = "Annat", InStock = 0, PriceEach = 5 });

            head = new Head() { Artnr = "102", Name = "Kalle" };
            body.Add(head);
            head.Items.Add(new Row() { Text = "asdfasdf", InStock = 5, PriceEach = 5 });
            head.Items.Add(new Row() { Text = "asdfasdf", InStock = 4, PriceEach = 6 });
            head.Items.Add(new Row() { Text = "Annat", InStock = 0, PriceEach = 5 });

            var r = new Report();

            // Each Head's Items list is a nested collection below the "Artiklar" data source.
            r.RegisterData(body, "Artiklar");
            r.Design(true);
        }
    }

    /// <summary>
    /// One master record. Its Items list is created in the constructor, so callers can Add rows
    /// without checking for null.
    /// </summary>
    public class Head
    {
        public Head()
        {
            Items = new List<Row>();
        }
        public string Artnr { get; set; }
        public List<Row> Items { get; set; }
        public string Name { get; set; }
    }
    public class Row
    {
        /// <summary>
        /// TestNesting never sets this, so it stays null in the sample rows.
        /// </summary>
        public string ArticleNr { get; set; }
        public string Text { get; set; }
        public int InStock { get; set; }
        public double PriceEach { get; set; }
    }

}
