/*
 * Maps each report template kind to its FastReport .frx file name, and keeps those names as public
 * constants for callers that need them directly.
 */
using System;

namespace BildDokument.Helpers
{
    public static class TemplateFilesHelper
    {
        public enum TemplateFiles
        {
            ArticleTemplate,
            BookingTemplate,
            OfferTemplate,
            OrderTemplate
        }

        public const string ArticleFilename = "Article.frx";
        public const string BookingFilename = "Booking.frx";
        public const string OfferFilename = "Offer.frx";
        public const string OrderFilename = "Order.frx";

        /// <summary>
        /// A value outside the four members, for example one cast from an integer, throws
        /// NotImplementedException.
        /// </summary>
        public static string GetFileName(TemplateFiles item)
        {
            switch (item)
            {
                case TemplateFiles.ArticleTemplate:
                    return ArticleFilename;
                case TemplateFiles.BookingTemplate:
                    return BookingFilename;
                case TemplateFiles.OfferTemplate:
                    return OfferFilename;
                case TemplateFiles.OrderTemplate:
                    return OrderFilename;
                default:
                    throw new NotImplementedException("Not implemented for item: " + item.ToString());
            }
        }
    }
}
