/*
 * The application's model, created by ApplicationController. Init is the first step of the main
 * window's start: it reads the program's own settings, which tell Globals where its data folder
 * and settings file are.
 */
using BildDokument.Properties;

namespace BildDokument.Models
{
    public class ApplicationModel
    {
        public void Init()
        {
            Settings.Default.Reload();
        }
    }
}
