/*
 * Hjälp > Registrera programvara: the registration data the licence sends (company name,
 * organisation number, addresses, zip, city, telephone, fax) and a button that registers the
 * program with the licence service and shows its answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELNOLIO.License;

namespace BildDokument
{
    /// <summary>
    /// Lizzie has to be set before Registrera is clicked; while it is null the click ends in the
    /// catch and shows the exception's message.
    /// </summary>
    public class FormRegisterSoftware : Form
    {
        /// <summary>
        /// One box per registration field; the fields array below gives each its caption and row.
        /// </summary>
        private readonly TextBox companyname = new TextBox(), orgnr = new TextBox(), address1 = new TextBox(),
            address2 = new TextBox(), zip = new TextBox(), city = new TextBox(), telephone = new TextBox(), fax = new TextBox();

        public FormRegisterSoftware()
        {
            Text = "Registrera programvara";
            ClientSize = new Size(380, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            var fields = new[] {
                Tuple.Create("Företagsnamn", companyname), Tuple.Create("Organisationsnummer", orgnr),
                Tuple.Create("Adress 1", address1), Tuple.Create("Adress 2", address2), Tuple.Create("Postnummer", zip),
                Tuple.Create("Ort", city), Tuple.Create("Telefon", telephone), Tuple.Create("Fax", fax) };
            // Row i puts its caption at y 15 + 32i and its box 3 pixels higher, so Postnummer, row
            // 4, has its caption at y 143 and its box at y 140.
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = fields[i].Item1, Location = new Point(12, 15 + i * 32), AutoSize = true });
                fields[i].Item2.SetBounds(150, 12 + i * 32, 215, 23);
                Controls.Add(fields[i].Item2);
            }

            var register = new Button { Text = "Registrera", Location = new Point(184, 290), Width = 90 };
            var close = new Button { Text = "Stäng", DialogResult = DialogResult.Cancel, Location = new Point(280, 290), Width = 85 };
            register.Click += Register_Click;
            Controls.Add(register);
            Controls.Add(close);
            // Esc presses Stäng, whose DialogResult is Cancel.
            AcceptButton = register;
            CancelButton = close;
        }

        public BELNOLIOLicence Lizzie { get; set; }

        private void Register_Click(object sender, EventArgs e)
        {
            try
            {
                // Company name and organisation number go into both Auth and Regdata; the other
                // fields go only into Regdata.
                Lizzie.Auth.ftgname = Lizzie.Regdata.companyname = companyname.Text;
                Lizzie.Auth.orgnr = Lizzie.Regdata.orgnr = orgnr.Text;
                Lizzie.Regdata.address1 = address1.Text;
                Lizzie.Regdata.address2 = address2.Text;
                Lizzie.Regdata.zip = zip.Text;
                Lizzie.Regdata.city = city.Text;
                Lizzie.Regdata.telephone = telephone.Text;
                Lizzie.Regdata.fax = fax.Text;

                // Success is shown and DialogResult set to OK only when this call returns without
                // throwing; on an exception the form stays open with the typed values for another
                // try.
                Lizzie.RegisterSoftware(false);
                MessageBox.Show("Programvaran är registrerad.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from the assignments or the registration is shown by its message
                // alone.
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
