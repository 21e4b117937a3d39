using BildDokument.Dialogs;
using BildDokument.Models;
using BildDokument.Properties;
using BildDokument.UserControls;
using BELNOLIO.Adk;
using System.Windows.Forms;
using BildDokument.DataTypes;
using BELNOLIO.Adk.Models;

namespace BildDokument.Controllers
{
    public class OfferController
    {
    }
}
