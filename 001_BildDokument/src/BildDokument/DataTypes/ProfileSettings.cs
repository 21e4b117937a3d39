/*
 * One Profile subclass per kind of print job. Each sets its ProfileType and clones itself as a
 * shallow copy; the article catalogue also holds the SQL query that picks its articles, and the
 * price list how closing and inactive articles are treated.
 */
namespace BildDokument.DataTypes
{
    public class ArticleSettings : Profile
    {
        public ArticleSettings() { ProfileType = ProfileType.Article; }

        /// <summary>
        /// SQL whose first column gives the article numbers of the catalogue.
        /// </summary>
        public string Query { get; set; }

        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The stock list. Not derived from ArticleSettings, so the ArticleSettings test in
    /// CreateJobFromName does not take it.
    /// </summary>
    public class ArticleSettingsCustom1 : Profile
    {
        public ArticleSettingsCustom1() { ProfileType = ProfileType.Article; }

        public override object Clone() { return MemberwiseClone(); }
    }

    public class BookingSettings : Profile
    {
        public BookingSettings() { ProfileType = ProfileType.Booking; }

        public override object Clone() { return MemberwiseClone(); }
    }

    public class OrderSettings : Profile
    {
        public OrderSettings() { ProfileType = ProfileType.Order; }

        public override object Clone() { return MemberwiseClone(); }
    }

    public class OfferSettings : Profile
    {
        public OfferSettings() { ProfileType = ProfileType.Offer; }

        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The offer grouped by base article number.
    /// </summary>
    public class OfferCustom1Settings : Profile
    {
        public OfferCustom1Settings() { ProfileType = ProfileType.CustomOffer1; }

        public override object Clone() { return MemberwiseClone(); }
    }

    public class PriceListJobSettings : Profile
    {
        public PriceListJobSettings() { ProfileType = ProfileType.Pricelist; }

        public ArticleFlagMode ClosingArticleMode { get; set; }
        public ArticleFlagMode InactiveArticlesMode { get; set; }

        public override object Clone() { return MemberwiseClone(); }
    }
}
