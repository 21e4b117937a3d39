/*
 * Runs each kind of job end to end on a copy of the demo company and checks the text its report
 * sent to the profile's spool printer. It also checks the account and currency lookups.
 * ProgramFixture.Start writes the profiles and loads the settings, then ProgramFixture.Run builds
 * the named job, lets the test fill it in and runs it. xUnit creates a new instance for each test
 * and disposes it afterwards, so every test ends by closing the Visma connection.
 */
using System;
using System.IO;
using BildDokument.Controllers;
using BildDokument.DataTypes;
using System.Linq;
using BELNOLIO.Adk.Models;
using BildDokument.Models;
using BildDokument.UserControls;
using Xunit;

namespace BildDokument.Tests
{
    public class JobTests : IDisposable
    {
        public void Dispose()
        {
            // Closing the connection here means the next test's Start connects to its own fresh
            // company copy.
            Globals.CloseVismaConnection();
        }

        [Fact]
        public void AnOfferPrintsItsRowsWithTheArticlesImagesAndAPdfNamedByTheTemplate()
        {
            string data = ProgramFixture.Start(new OfferSettings { ProfileName = "Offert", Pdf = true, PdfFilename = "offert_%id%_%datum%" });
            string text = ProgramFixture.Run<OfferJob>("offert", j => j.Offerno = 1);
            Assert.Contains("100", text);
            Assert.Contains("Bild: ", text);
            string pdf = Path.Combine(data, "Pdf", "offert_1_" + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            // A real PDF begins with the header "%PDF".
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        /// <summary>
        /// Splitting on the part gives one more piece than there are matches, so "xBild: yBild: "
        /// splits into three pieces and the count is 2.
        /// </summary>
        private static int Count(string text, string part)
        {
            return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void AGroupedOfferPrintsItsTextRowAndEachGroup()
        {
            ProgramFixture.Start(new OfferCustom1Settings { ProfileName = "Grupperad" });
            string text = ProgramFixture.Run<OfferCustom1Job>("Grupperad", j => j.Offerno = 1);
            Assert.Contains("Leverans inom två veckor", text);
            Assert.Contains("Skruvdragare 18V", text);
        }

        [Fact]
        public void AnOrderAndABookingPrintTheirRowsWithTheImagesFound()
        {
            // Each profile gets its own spool printer, so the order and booking outputs land in
            // separate folders.
            ProgramFixture.Start(new OrderSettings { ProfileName = "Order" }, new BookingSettings { ProfileName = "Best" });
            string order = ProgramFixture.Run<OrderJob>("Order", j => j.Ordernr = 5001);
            Assert.Contains("Arbetsbänk 150 cm", order);
            Assert.Equal(2, Count(order, "Bild: "));
            Assert.Contains("Summa: 6333", order);
            string booking = ProgramFixture.Run<BookingJob>("Best", j => j.BookingNo = 7001);
            Assert.Contains("Skruvdragare 18V", booking);
        }

        [Fact]
        public void TheArticleCatalogueTakesTheArticlesOfItsProfilesQuery()
        {
            // The profile's SQL query picks only articles in group 'VERK', so an article outside
            // that group must not appear.
            ProgramFixture.Start(new ArticleSettings { ProfileName = "Verktyg", Query = "select artnr from art where artgrp = 'VERK'" });
            string text = ProgramFixture.Run<ArticleJob>("Verktyg");
            Assert.Contains("Snickarhammare 600 g", text);
            Assert.DoesNotContain("Träskruv", text);
        }

        [Fact]
        public void TheStockListShowsPricesAndOpenBookingsOfTheSearchedArticles()
        {
            ProgramFixture.Start(new ArticleSettingsCustom1 { ProfileName = "Lager" });
            string text = ProgramFixture.Run<ArticleCustom1Job>("Lager", j => j.Input = new Custom1Input { ArticleFrom = "100", ArticleTo = "200", PriceList = "A" });
            Assert.Contains("Beställning: 7001", text);
            Assert.Contains("Prislistepris: 79", text);
            Assert.DoesNotContain("Skruvdragare", text);
        }

        [Fact]
        public void ThePriceListLeavesOutClosingAndInactiveArticlesWhenItsProfileSaysSo()
        {
            ProgramFixture.Start(new PriceListJobSettings { ProfileName = "Alla" },
                new PriceListJobSettings { ProfileName = "Aktiva", ClosingArticleMode = ArticleFlagMode.CheckValue, InactiveArticlesMode = ArticleFlagMode.CheckValue });
            // The job's ADK connection must point at the company copy so that the article changes
            // below are written where the jobs read them.
            Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);
            // One article is marked as closing and another as inactive. The "Alla" profile leaves
            // the flag modes at their defaults and still prints both, while "Aktiva" uses
            // CheckValue and leaves them out.
            using (var article = new Article())
            {
                article.Get("200");
                article.Closing_flag = true;
                article.UpdateRecord();
                article.Get("201");
                article.Inactive = true;
                article.UpdateRecord();
            }
            string all = ProgramFixture.Run<PriceListJob>("Alla", j => j.PriceList = "B");
            string active = ProgramFixture.Run<PriceListJob>("Aktiva", j => j.PriceList = "B");
            Assert.Contains("Snickarhammare", all);
            Assert.Contains("Skruvdragare", all);
            Assert.Contains("Prislistepris: ", all); // the price lists' own default template
            Assert.DoesNotContain("Snickarhammare", active);
            Assert.DoesNotContain("Skruvdragare", active);
        }

        [Fact]
        public void AnOfferThatDoesNotExistOrATemplateThatDoesNotExistFails()
        {
            ProgramFixture.Start(new OfferSettings { ProfileName = "Offert" }, new OfferSettings { ProfileName = "Utan mall", ReportTemplate = "/finns/inte.frx" });
            // A missing offer number and a template path that does not exist must each end in an
            // exception.
            Assert.ThrowsAny<Exception>(() => ProgramFixture.Run<OfferJob>("Offert", j => j.Offerno = 99));
            Assert.ThrowsAny<Exception>(() => ProgramFixture.Run<OfferJob>("Utan mall", j => j.Offerno = 1));
        }

        [Fact]
        public void TheRegisterLookupsReadTheCompany()
        {
            // Even with no profiles, Start sets up a connected company path for the lookups.
            ProgramFixture.Start();
            Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);
            // Each controller needs Init before Get can find entries.
            AccountController.Instance.Init();
            Assert.Equal("Kassa", AccountController.Instance.Get("1910").Name);
            CurrencyController.Instance.Init();
            Assert.Equal("Euroområdet", CurrencyController.Instance.Get("EUR").Name);
        }
    }
}
