using System.Windows.Forms;
using BildDokument.Helpers;

namespace BildDokument.Dialogs {
    public partial class EnvInfoDialog: Form {
        #region Windows Form Designer generated code

        public EnvInfoDialog () {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent ();
        }
#endregion        
    }
}
