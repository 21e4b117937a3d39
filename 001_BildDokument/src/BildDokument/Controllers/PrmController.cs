/*
 * Returns a Prm record after moving it to the first entry of its register.
 */
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;

namespace BildDokument.Controllers
{
    public class PrmController
    {
        public Prm Get()
        {
            var x = new Prm();
            x.AdkNavFirst();
            return x;
        }
    }
}
