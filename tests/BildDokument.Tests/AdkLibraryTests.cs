/*
 * Runs the ADK wrapper against the demo company through DemoCompany.Connect, with each connection
 * held in a using block so the models are created and disposed while it is live. Tests that add
 * records, add rows or rewrite Ftg.ini first take a copy with DemoCompany.Copy(). The tests check
 * reads, finds that miss, row handling, field setters, date and cent conversions, and how ADK
 * return codes and failed connections become exceptions.
 */
using System;
using System.Data;
using System.Linq;
using AdkNet4Wrapper;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using Xunit;

namespace BildDokument.Tests
{
    public class AdkLibraryTests
    {
        [Fact]
        public void ConnectsToTheDemoCompanyAndDisconnects()
        {
            string company = DemoCompany.Copy();
            using (DemoCompany.Connect(company))
            {
                // Inside the block the company name comes from the connected data and CompanyPath
                // is the folder that was passed in; after the using block disposes the connection,
                // the path is expected to be reset.
                Assert.Equal("Demo AB", AdkUtils.GetCompanyName());
                Assert.Equal(company, AdkUtils.CompanyPath);
            }
            Assert.Equal("", AdkUtils.CompanyPath);
        }

        [Fact]
        public void ConnectToAMissingCompanyFailsWithAnErrorThatCrossesAppDomains()
        {
            // A failed connection must raise AdkConnectionException, and the exception has to
            // serialize: the BinaryFormatter round trip stands in for crossing an AppDomain, and
            // the Message must come back unchanged.
            var ex = Assert.Throws<AdkConnectionException>(() => DemoCompany.Connect("/nonexistent/company"));
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, ex);
                stream.Position = 0;
                Assert.Equal(ex.Message, ((AdkConnectionException)formatter.Deserialize(stream)).Message);
            }
        }

        [Fact]
        public void EachFlagOfTheCompanyFileIsReadWhenAnotherIsMissing()
        {
            string company = DemoCompany.Copy();
            // The rewritten Ftg.ini holds only Name and CurrencySupplier, so the currency flag has
            // to be read even though the file's other flags are absent.
            System.IO.File.WriteAllText(System.IO.Path.Combine(company, "Ftg.ini"), "[Company]\nName=Demo AB\nCurrencySupplier=1\n");
            using (DemoCompany.Connect(company))
                Assert.True(AdkUtils.CurrencySupplierActive);
        }

        [Fact]
        public void ReadsACustomerAndAnArticleByNumber()
        {
            using (DemoCompany.Connect())
            using (var customer = new Customer())
            using (var article = new Article())
            {
                // Get returns true on a hit and fills the model from that record, so name, price
                // list, price and image path all come from the one lookup.
                Assert.True(customer.Get("1001"));
                Assert.Equal("Byggvaruhuset i Norr AB", customer.Name);
                Assert.Equal("B", customer.PriceList);

                Assert.True(article.Get("200"));
                Assert.Equal("Snickarhammare 600 g", article.Name);
                Assert.Equal(179d, article.Price);
                Assert.Equal("bild2.jpg", article.Image_path);
            }
        }

        [Fact]
        public void AFindThatMissesReturnsFalse()
        {
            using (DemoCompany.Connect())
            using (var article = new Article())
            {
                // 150 lies between the existing articles 100 and 200, and 999 is no article
                // either; Get must return false for both.
                Assert.False(article.Get("150"));
                Assert.False(article.Get("999"));
            }
        }

        [Fact]
        public void WalksAnOrderWithItsRows()
        {
            using (DemoCompany.Connect())
            using (var order = new Order())
            {
                // Find on a hit positions the head and LoadRows reads its rows, whose count must
                // match Nrows; on a miss Find throws a plain Exception instead of returning false.
                order.Find(5001);
                order.LoadRows();
                Assert.Equal(new[] { "100", "200", "300" }, order.rows.Select(r => r.Article_number));
                Assert.Equal(3, order.Nrows);
                Assert.Throws<Exception>(() => order.Find(4711));
            }
        }

        [Fact]
        public void AnAddedAndUpdatedRecordIsReadBackAfterReconnecting()
        {
            string company = DemoCompany.Copy();
            using (DemoCompany.Connect(company))
            using (var article = new Article())
            {
                // The record goes through three connections: it is added, then only its name is
                // updated, then both the new name and the untouched price are read back.
                article.Number = "400";
                article.Name = "Vinkelhake";
                article.Price = 129;
                article.AddRecord();
            }
            using (DemoCompany.Connect(company))
            using (var article = new Article())
            {
                Assert.True(article.Get("400"));
                article.Name = "Vinkelhake 300 mm";
                article.UpdateRecord();
            }
            using (DemoCompany.Connect(company))
            using (var article = new Article())
            {
                Assert.True(article.Get("400"));
                Assert.Equal("Vinkelhake 300 mm", article.Name);
                Assert.Equal(129d, article.Price);
            }
        }

        [Fact]
        public void HandleErrorIgnoresInactiveFieldsAndThrowsOnOtherCodes()
        {
            // Codes 208 and 488 must return without throwing; code 115 throws, with a message that
            // starts with the code and ends with the table and field numbers taken from lDbTable
            // and lField.
            AdkHelper.HandleError(new Api.ADKERROR { lRc = 208 });
            AdkHelper.HandleError(new Api.ADKERROR { lRc = 488 });
            var ex = Assert.Throws<Exception>(() => AdkHelper.HandleError(new Api.ADKERROR { lRc = 115, lDbTable = 1, lField = 3 }));
            Assert.StartsWith("Visma Integration felkod 115: ", ex.Message);
            Assert.EndsWith("(Tabell: 1, fält: 3)", ex.Message);
        }

        [Fact]
        public void AnEmptyDateReadsAsTheFirstDayAndASetDateRoundTrips()
        {
            using (DemoCompany.Connect())
            using (var order = new Order())
            {
                // Date field 8 of a new order is empty and reads back as a fixed base date rather
                // than failing; once SetAsDate is called, the same field returns the date that was
                // set.
                Assert.Equal(new DateTime(1899, 12, 31), order.AsDateTime(8));
                order.SetAsDate(8, new DateTime(2026, 12, 24));
                Assert.Equal(new DateTime(2026, 12, 24), order.AsDateTime(8));
            }
        }

        [Fact]
        public void SetAsStringPastTheFieldsLengthThrows()
        {
            using (DemoCompany.Connect())
            using (var customer = new Customer())
            {
                // Field 0 of a customer accepts 16 characters, while 17 throws with the limit
                // named in the message.
                customer.SetAsString(0, new string('1', 16));
                var ex = Assert.Throws<Exception>(() => customer.SetAsString(0, new string('1', 17)));
                Assert.Contains("Maxlen:16", ex.Message);
            }
        }

        [Fact]
        public void RowsAddedToABookingKeepItsRowsAndTheRowsLoadIntoATable()
        {
            using (DemoCompany.Connect(DemoCompany.Copy()))
            using (var booking = new Booking())
            using (var rowTable = new AdkHelper(AdkTables.BookingRows))
            using (DataTable dt = rowTable.AsDataTable(true))
            {
                // AdkNavFind positions the booking on 7001, and AddRows(1) appends one blank row
                // after its two existing ones. LoadRows then gives three rows, the last with an
                // empty article number once trimmed, and LoadChildRowsToTable copies all three
                // into the table built from the booking-rows layout.
                Assert.True(booking.AdkNavFind("7001", true, true));
                booking.AddRows(1);
                booking.LoadRows();
                Assert.Equal(new[] { "100", "201", "" }, booking.rows.Select(r => r.Article_number.Trim()));
                booking.LoadChildRowsToTable(dt);
                Assert.Equal(3, dt.Rows.Count);
            }
        }

        [Fact]
        public void NewRowBlocksGoIntoTheRowsFieldOfTheHead()
        {
            using (DemoCompany.Connect())
            using (var offer = new Offer())
            using (var order = new Order())
            {
                // ClearRows(2) leaves the offer with two fresh row blocks. For the order,
                // CreateRows builds two OrderRow blocks and StoreRows writes them into the head,
                // which sets Nrows to two.
                offer.ClearRows(2);
                offer.LoadRows();
                Assert.Equal(2, offer.rows.Length);
                order.StoreRows(order.CreateRows(2, typeof(OrderRow)));
                Assert.Equal(2, order.Nrows);
            }
        }

        [Fact]
        public void AnInvoiceTakesNoOrderNumberAndRoundsItsRowsCents()
        {
            using (DemoCompany.Connect())
            using (var invoice = new Invoice())
            {
                // Assigning null to Order_number stores zero. The amount 0.29 must give 29 cents,
                // whereas truncating 0.29 * 100, which is 28.999... as a double, would give 28.
                invoice.Order_number = null;
                Assert.Equal(0L, invoice.Order_number);
                var row = new InvoiceRow(Api.AdkCreateData(7)) { Amount_current_currency = 0.29 };
                Assert.Equal(29, row.GetAmountInCents());
                // The row's struct was created directly with AdkCreateData rather than through a
                // model, so it is freed here by hand.
                Api.AdkDeleteStruct(row.AdkStruct);
            }
        }
    }
}
