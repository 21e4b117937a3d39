/*
 * The kinds of profile, the image folder sources in ImagePriority, how a price list treats an
 * article flag, and the article field an image file is named by.
 */
namespace BildDokument.DataTypes
{
    public enum ProfileType
    {
        Article,
        Offer,
        CustomOffer1,
        Order,
        Booking,
        Pricelist
    }

    /// <summary>
    /// Listed in the default priority order that Globals gives a new ImagePriority list.
    /// </summary>
    public enum FolderItemType
    {
        ProfileImageFolder,
        VismaArtnrDocument,
        DefaultImageFolder,
        VismaArticleDocument
    }

    /// <summary>
    /// IgnoreValue lets the flag play no part; CheckValue leaves out the articles whose flag is set.
    /// </summary>
    public enum ArticleFlagMode
    {
        IgnoreValue,
        CheckValue
    }
}

namespace BildDokument
{
    /// <summary>
    /// The article field whose value, plus an image extension, is the image file name in a folder.
    /// </summary>
    public enum ImageFields
    {
        ArticleNo,
        Name,
        Shortname
    }
}
