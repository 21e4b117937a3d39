/*
 * The about box (Hjälp > Om): the program's title and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BildDokument
{
    /// <summary>
    /// A fixed-size dialog with two labels and one button; its title, heading and version text come
    /// from AssemblyInfo each time it is built.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Text = "Om " + AssemblyInfo.Title;
            ClientSize = new Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 85) };
            Controls.AddRange(new Control[] {
                new Label { Text = AssemblyInfo.Title, Font = new Font(Font.FontFamily, 12, FontStyle.Bold), Location = new Point(12, 12), AutoSize = true },
                new Label { Text = "Version " + AssemblyInfo.Version, Location = new Point(12, 45), AutoSize = true },
                ok });
            // The one button is both accept and cancel button, so Enter, Esc and a click all end
            // the dialog with DialogResult.OK when it is shown with ShowDialog.
            AcceptButton = CancelButton = ok;
        }
    }
}
