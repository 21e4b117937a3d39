using BildDokument.Dialogs;
using BildDokument.Models;
using BildDokument.Properties;
using BildDokument.UserControls;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.Visma;
using BELNOLIO.Interop.Line;
using BELNOLIO.Interop.Visma;
using BELNOLIO.Interop.Visma.Line;
using System.Windows.Forms;
using BildDokument.DataTypes;
using BELNOLIO.Adk.Models;

namespace BildDokument.Controllers
{
    public class BookingController
    {
    }
}
