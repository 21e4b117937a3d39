using BELNOLIO.Adk.Models;

namespace BeltaVex.Helpers
{
    public interface IContactHelper
    {
        void CreateFrom(Contact a);
    }
}
