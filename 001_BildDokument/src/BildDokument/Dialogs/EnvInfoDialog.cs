/*
 * Shows name and value pairs from EnvInfo.Items in a two-column list and lets the user open a
 * folder from a row. The load handler fills and sorts the list. Double-click and Enter both lead
 * to ExecuteSelectedItem, which treats the value column as a path. A value naming an existing file
 * opens that file's folder, a value naming an existing directory opens it, anything else is
 * ignored, and exceptions are reported in a message box.
 */
using BildDokument.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BildDokument.Dialogs {
    public partial class EnvInfoDialog: Form {
        private IContainer components;
        private ListView EnvInfoView;
        private ColumnHeader NameCol;
        private ColumnHeader ValueCol;
        private Button CloseBtn;

        /// <summary>
        /// Each dictionary entry becomes one row: the key as item text and the value as its second
        /// column, which ExecuteSelectedItem later reads.
        /// </summary>
        private void EnvInfoDialog_Load (object sender, EventArgs e) {
            Dictionary<string, string> items = BildDokument.Helpers.EnvInfo.Items;

            foreach (string name in items.Keys) {
                string value = items [name];

                ListViewItem lvi = new ListViewItem ();
                lvi.Text = name;
                lvi.SubItems.Add (value);
                this.EnvInfoView.Items.Add (lvi);
            }

            // Set after filling so the rows end up in ascending order of the name column, since
            // dictionary key order is not defined.
            this.EnvInfoView.Sorting = SortOrder.Ascending;
        }

        /// <summary>
        /// An empty selection returns early because ExecuteSelectedItem reads SelectedItems[0].
        /// </summary>
        private void EnvInfoView_DoubleClick (object sender, EventArgs e) {
            try {
                if (EnvInfoView.SelectedItems.Count == 0)
                    return;

                ExecuteSelectedItem ();
            }
            catch {
            }
        }
        /// <summary>
        /// Enter is the list's own key, so it reaches KeyPress instead of the form's accept button.
        /// </summary>
        private void EnvInfoView_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e) {
            e.IsInputKey = e.KeyCode == Keys.Enter;
        }

        private void EnvInfoView_KeyPress (object sender, KeyPressEventArgs e) {
            try {
                if (EnvInfoView.SelectedItems.Count == 0)
                    return;

                // Only Enter, seen here as '\r', opens the selected row. Other keys pass through
                // untouched.
                if (e.KeyChar == '\r') {
                    ExecuteSelectedItem ();
                }
            }
            catch {
            }
        }

        private void ExecuteSelectedItem () {
            try {
                string path = string.Empty;
                ListViewItem selectedItem = this.EnvInfoView.SelectedItems [0];
                // A row with only a name keeps path empty.
                if (selectedItem.SubItems.Count >= 2) {
                    path = selectedItem.SubItems [1].Text;
                }

                // An empty or malformed path makes FileInfo throw, which lands in the catch below
                // and shows the message.
                FileInfo fi = new FileInfo (path);
                if (fi.Exists) {
                    // For an existing file, switch to its folder: C:\Data\app.log becomes C:\Data.
                    path = Path.GetDirectoryName (path);
                }

                // Values that are neither existing files nor folders, such as a version number, do
                // nothing here.
                if (Directory.Exists (path)) {
                    // Starting a directory path opens it in the Windows shell.
                    Process.Start (path);
                }

            }
            catch (Exception ex) {
                // Shows the exception text so a failed open is visible to the user.
                MessageBox.Show (ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose (bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent () {
            this.EnvInfoView = new System.Windows.Forms.ListView ();
            this.NameCol = new System.Windows.Forms.ColumnHeader ();
            this.ValueCol = new System.Windows.Forms.ColumnHeader ();
            this.CloseBtn = new System.Windows.Forms.Button ();
            this.SuspendLayout ();
            // 
            // EnvInfoView
            // 
            this.EnvInfoView.Columns.AddRange (new System.Windows.Forms.ColumnHeader [] {
            this.NameCol,
            this.ValueCol});
            // Lets a click on the value column select the whole row.
            this.EnvInfoView.FullRowSelect = true;
            this.EnvInfoView.Location = new System.Drawing.Point (1, 12);
            this.EnvInfoView.Name = "EnvInfoView";
            this.EnvInfoView.Size = new System.Drawing.Size (480, 180);
            this.EnvInfoView.TabIndex = 0;
            this.EnvInfoView.UseCompatibleStateImageBehavior = false;
            // Details view is needed for the two column headers to show.
            this.EnvInfoView.View = System.Windows.Forms.View.Details;
            // These two hookups are the only way the list reaches ExecuteSelectedItem.
            this.EnvInfoView.DoubleClick += new System.EventHandler (this.EnvInfoView_DoubleClick);
            this.EnvInfoView.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.EnvInfoView_KeyPress);
            this.EnvInfoView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler (this.EnvInfoView_PreviewKeyDown);
            // 
            // NameCol
            // 
            this.NameCol.Text = "Name";
            this.NameCol.Width = 128;
            // 
            // ValueCol
            // 
            this.ValueCol.Text = "Value";
            this.ValueCol.Width = 200;
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Location = new System.Drawing.Point (400, 199);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size (81, 23);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "&Stäng";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // EnvInfoDialog
            // 
            this.AcceptButton = this.CloseBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size (489, 225);
            this.Controls.Add (this.CloseBtn);
            this.Controls.Add (this.EnvInfoView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EnvInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Systeminformation";
            // Filling the list depends on this Load hookup.
            this.Load += new System.EventHandler (this.EnvInfoDialog_Load);
            this.ResumeLayout (false);

        }
        #endregion        
    }
}
