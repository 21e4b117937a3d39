/*
 * Edits one OfferSettings profile through a binding source; the browse buttons write the chosen
 * template file or image folder into that object.
 */
using System;
using System.Windows.Forms;
using BildDokument.DataTypes;
using System.Drawing.Printing;

namespace BildDokument.UserControls
{
    public partial class EditOfferPrefs : UserControl, IBelnolioUserControl
    {
        #region Constructor
        public EditOfferPrefs()
        {
            InitializeComponent();
        }
        #endregion //Constructor

        #region Properties
        public object GetDataSource()
        {
            return DataSource;
        }

        public OfferSettings DataSource
        {
            // Until a value is set, the binding source holds the design-time type, so this cast
            // fails; set DataSource before the browse buttons are used.
            get { return (OfferSettings)offerSettingsBindingSource.DataSource; }
            set { offerSettingsBindingSource.DataSource = value; }
        }
        #endregion //Properties

        public override string ToString()
        {
            return "Offert";
        }
        
        #region Methods
        private void Button1_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                DataSource.ReportTemplate = openFileDialog1.FileName;
                // The property was set on the object itself, so the bound boxes reread their
                // values only after this reset.
                offerSettingsBindingSource.ResetBindings(false);
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                DataSource.ImagePath = folderBrowserDialog1.SelectedPath;
                offerSettingsBindingSource.ResetBindings(false);
            }
        }
        #endregion //Methods
    }
}
