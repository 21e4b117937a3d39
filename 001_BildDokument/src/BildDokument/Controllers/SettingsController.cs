/*
 * Gives one lazily created shared SettingsController instance. The class has no other members.
 */
namespace BildDokument.Controllers
{
    class SettingsController
    {
        private static SettingsController instance;

        public static SettingsController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SettingsController ();
                }

                return instance;
            }
        }
    }
}
