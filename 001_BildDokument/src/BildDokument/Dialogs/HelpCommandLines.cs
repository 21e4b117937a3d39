/*
 * Dialog that lists the program's start switches: on load it puts the text from
 * ApplicationCommandLines.GetHelpText into a multiline text box.
 */
using BildDokument.Helpers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BildDokument.Dialogs {
    public partial class HelpCommandLines: Form {
        private IContainer components;
        private TextBox textBox1;

        private void HelpCommandLines_Load (object sender, EventArgs e) {
            // The text is built fresh each time the dialog loads.
            this.textBox1.Text = ApplicationCommandLines.GetHelpText ();
        }

        #region Windows Form Designer generated code

        protected override void Dispose (bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent () {
            this.textBox1 = new System.Windows.Forms.TextBox ();
            this.SuspendLayout ();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Consolas is fixed-width, which keeps the 50-character padding from GetHelpText
            // aligned in columns.
            this.textBox1.Font = new System.Drawing.Font ("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            // With the anchors set just above on all four sides, the box grows and shrinks with
            // the form.
            this.textBox1.Location = new System.Drawing.Point (12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size (650, 462);
            this.textBox1.TabIndex = 0;
            // No wrapping, so each padded line stays on one row and the columns keep their
            // alignment.
            this.textBox1.WordWrap = false;
            // 
            // HelpCommandLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (674, 486);
            this.Controls.Add (this.textBox1);
            this.Name = "HelpCommandLines";
            this.Text = "Startväxlar för programmet";
            // The help text appears only through this Load hookup.
            this.Load += new System.EventHandler (this.HelpCommandLines_Load);
            this.ResumeLayout (false);
            this.PerformLayout ();

        }
        #endregion        

    }
}
