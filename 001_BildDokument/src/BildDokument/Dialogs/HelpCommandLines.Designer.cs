using System.Windows.Forms;
using BildDokument.Helpers;

namespace BildDokument.Dialogs {
    public partial class HelpCommandLines: Form {
        #region Windows Form Designer generated code

        public HelpCommandLines () {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent ();
        }
#endregion        
    }
}
