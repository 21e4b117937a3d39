/*
 * Gives each print job its PDF file name. Each subclass passes its own number or key to the shared
 * CreateFilename helpers, which append .pdf. An order, offer or booking uses the PdfFilename
 * template from Settings when one is set, and otherwise a fixed prefix plus its number. Settings
 * must be assigned before those names are asked for.
 */
using System;

namespace BildDokument.DataTypes
{
    public abstract class Job
    {
        public Profile Settings { get; set; }
        public bool CommandLineJob { get; set; }

        public abstract string GetPDFFilename();
        /// <summary>
        /// CommandLineJob starts false, and the derived constructors run this without changing it.
        /// </summary>
        public Job()
        {
            this.CommandLineJob = false;
        }

        protected static string CreateFilename(string doknr)
        {
            // A name given with its extension, as /pdf offert.pdf does, keeps it as it is.
            if (doknr.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                return doknr;
            return string.Format("{0}.pdf", doknr);
        }

        /// <summary>
        /// Replaces %id% with identity and %datum% with today's date as yyyyMMdd, matching case
        /// exactly, then adds .pdf where missing, so "order_%id%" with 42 gives "order_42.pdf".
        /// </summary>
        protected static string CreateFilename(string template, string identity)
        {
            return CreateFilename(template.Replace("%id%", identity).Replace("%datum%", DateTime.Now.ToString("yyyyMMdd")));
        }
    }

    public class OrderJob : Job
    {
        public OrderJob() { }
        public int Ordernr { get; set; }

        public override string GetPDFFilename()
        {
            // An empty or whitespace-only template falls back to prefix plus number, so Ordernr 17
            // gives "order17.pdf".
            if (string.IsNullOrWhiteSpace(base.Settings.PdfFilename))
                return CreateFilename("order" + this.Ordernr.ToString());

            return CreateFilename(base.Settings.PdfFilename, this.Ordernr.ToString());
        }
    }

    public class OfferJob : Job
    {
        public OfferJob() { }
        public int Offerno { get; set; }

        public override string GetPDFFilename()
        {
            if (string.IsNullOrWhiteSpace(base.Settings.PdfFilename))
                return CreateFilename("offert" + this.Offerno.ToString());

            return CreateFilename(base.Settings.PdfFilename, this.Offerno.ToString());
        }
    }

    public class OfferCustom1Job : OfferJob
    {
        public OfferCustom1Job() { }
    }

    public class BookingJob : Job
    {
        public BookingJob()
        { }
        public int BookingNo { get; set; }

        public override string GetPDFFilename()
        {
            if (string.IsNullOrWhiteSpace(base.Settings.PdfFilename))
                return CreateFilename("best" + this.BookingNo.ToString());

            return CreateFilename(base.Settings.PdfFilename, this.BookingNo.ToString());
        }
    }

    public class ArticleJob : Job
    {
        public ArticleJob() { }
        public string Query { get; set; }

        public override string GetPDFFilename()
        {
            // Query plays no part in the name, so every article job gives "Article.pdf".
            return CreateFilename("Article");
        }
    }

    public class PriceListJob : Job
    {
        public PriceListJob() { }
        public string PriceList { get; set; }

        public override string GetPDFFilename()
        {
            // PriceList is used as it stands; a null value throws here.
            return CreateFilename("pricelist" + this.PriceList.ToString());
        }
    }
}
