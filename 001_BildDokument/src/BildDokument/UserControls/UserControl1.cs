/*
 * Panel that binds the image size, image folder and delivery date lookup boxes to one settings
 * object, and hands that object to the image sort order control. Bläddra writes the chosen folder
 * into the image folder setting.
 */
using System;
using System.Windows.Forms;

namespace BildDokument.UserControls
{
    public partial class UserControl1 : UserControl
    {
        #region CTor

        public UserControl1()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which sets this label without the line break, so the
            // label shows on two lines.
            label3.Text = "Beställnings lev.datum\n loockup";
        }
        #endregion //CTor

        #region Properties
        public object DataSource
        {
            set
            { 
                stdAppSettingsBindingSource.DataSource = value;
                imageSortOrderControl1.DataSource = value as DataTypes.StdAppSettings;
            }
        }

        #endregion //Properties

        #region Methods
        private void Button1_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                ((DataTypes.StdAppSettings)stdAppSettingsBindingSource.DataSource).DefaultImageFolder = folderBrowserDialog1.SelectedPath;
                // The property was set on the object itself, so the bound box rereads it only after this reset.
                stdAppSettingsBindingSource.ResetBindings(false);
            }
        }
        #endregion //Methods
    }
}
