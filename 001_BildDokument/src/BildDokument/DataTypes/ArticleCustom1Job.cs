/*
 * An article job that also carries Custom1Input and a bookings flag.
 */
using BildDokument.UserControls;

namespace BildDokument.DataTypes
{
    public class ArticleCustom1Job : ArticleJob
    {
        public Custom1Input Input { get; set; }
        public bool IncludeBookings { get; set; }
    }
}
