namespace BildDokument.UserControls
{
    partial class EditOfferPrefs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.offerSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportTemplateTextBox = new System.Windows.Forms.TextBox();
            this.imagePathTextBox = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.printCheckBox = new System.Windows.Forms.CheckBox();
            this.previewCheckBox = new System.Windows.Forms.CheckBox();
            this.pdfFilenameTextBox = new System.Windows.Forms.TextBox();
            this.pdfCheckBox = new System.Windows.Forms.CheckBox();
            this.emailCheckBox = new System.Windows.Forms.CheckBox();
            System.Windows.Forms.Label profileNameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label reportTemplateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label imagePathLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label printerNameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label pdfFilenameLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.offerSettingsBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(16, 106);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Bläddra";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.offerSettingsBindingSource, "ProfileName", true));
            this.profileNameTextBox.Location = new System.Drawing.Point(16, 26);
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(100, 20);
            this.profileNameTextBox.TabIndex = 9;
            // 
            // offerSettingsBindingSource
            // 
            this.offerSettingsBindingSource.DataSource = typeof(BildDokument.DataTypes.OfferSettings);
            // 
            // reportTemplateTextBox
            // 
            this.reportTemplateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.offerSettingsBindingSource, "ReportTemplate", true));
            this.reportTemplateTextBox.Location = new System.Drawing.Point(16, 80);
            this.reportTemplateTextBox.Name = "reportTemplateTextBox";
            this.reportTemplateTextBox.Size = new System.Drawing.Size(477, 20);
            this.reportTemplateTextBox.TabIndex = 10;
            // 
            // imagePathTextBox
            // 
            this.imagePathTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.offerSettingsBindingSource, "ImagePath", true));
            this.imagePathTextBox.Location = new System.Drawing.Point(16, 164);
            this.imagePathTextBox.Name = "imagePathTextBox";
            this.imagePathTextBox.Size = new System.Drawing.Size(477, 20);
            this.imagePathTextBox.TabIndex = 11;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(16, 190);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 12;
            this.button2.Text = "Bläddra";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "frx";
            this.openFileDialog1.Filter = "RapportFiler (*.frx) | *.frx; | Alla filer (*.*) | *.*";
            this.openFileDialog1.ShowReadOnly = true;
            this.openFileDialog1.Title = "Välj rapportmall";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Välj mapp där bilder finns";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(label1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(printerNameLabel);
            this.groupBox1.Controls.Add(this.printCheckBox);
            this.groupBox1.Controls.Add(this.previewCheckBox);
            this.groupBox1.Controls.Add(pdfFilenameLabel);
            this.groupBox1.Controls.Add(this.pdfFilenameTextBox);
            this.groupBox1.Controls.Add(this.pdfCheckBox);
            this.groupBox1.Controls.Add(this.emailCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(3, 219);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(502, 230);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Händelser - Mer än en kan väljas";
            // 
            // comboBox1
            // 
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.offerSettingsBindingSource, "PrinterName", true));
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(30, 152);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(463, 21);
            this.comboBox1.TabIndex = 18;
            // 
            // printCheckBox
            // 
            this.printCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.offerSettingsBindingSource, "Print", true));
            this.printCheckBox.Location = new System.Drawing.Point(11, 109);
            this.printCheckBox.Name = "printCheckBox";
            this.printCheckBox.Size = new System.Drawing.Size(104, 24);
            this.printCheckBox.TabIndex = 17;
            this.printCheckBox.Text = "Skriv ut:";
            this.printCheckBox.UseVisualStyleBackColor = true;
            // 
            // previewCheckBox
            // 
            this.previewCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.offerSettingsBindingSource, "Preview", true));
            this.previewCheckBox.Location = new System.Drawing.Point(11, 20);
            this.previewCheckBox.Name = "previewCheckBox";
            this.previewCheckBox.Size = new System.Drawing.Size(355, 24);
            this.previewCheckBox.TabIndex = 16;
            this.previewCheckBox.Text = "Förhandsgranska - Visar förhandsgranskningsfönster";
            this.previewCheckBox.UseVisualStyleBackColor = true;
            // 
            // pdfFilenameTextBox
            // 
            this.pdfFilenameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.offerSettingsBindingSource, "PdfFilename", true));
            this.pdfFilenameTextBox.Location = new System.Drawing.Point(30, 83);
            this.pdfFilenameTextBox.Name = "pdfFilenameTextBox";
            this.pdfFilenameTextBox.Size = new System.Drawing.Size(463, 20);
            this.pdfFilenameTextBox.TabIndex = 15;
            // 
            // pdfCheckBox
            // 
            this.pdfCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.offerSettingsBindingSource, "Pdf", true));
            this.pdfCheckBox.Location = new System.Drawing.Point(11, 40);
            this.pdfCheckBox.Name = "pdfCheckBox";
            this.pdfCheckBox.Size = new System.Drawing.Size(325, 24);
            this.pdfCheckBox.TabIndex = 14;
            this.pdfCheckBox.Text = "Skapa PDF - Skapar PDF fil ";
            this.pdfCheckBox.UseVisualStyleBackColor = true;
            // 
            // emailCheckBox
            // 
            this.emailCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.offerSettingsBindingSource, "Email", true));
            this.emailCheckBox.Location = new System.Drawing.Point(11, 183);
            this.emailCheckBox.Name = "emailCheckBox";
            this.emailCheckBox.Size = new System.Drawing.Size(293, 24);
            this.emailCheckBox.TabIndex = 13;
            this.emailCheckBox.Text = "Epost - Skickar e-post";
            this.emailCheckBox.UseVisualStyleBackColor = true;
            // 
            // profileNameLabel
            // 
            profileNameLabel.AutoSize = true;
            profileNameLabel.Location = new System.Drawing.Point(13, 10);
            profileNameLabel.Name = "profileNameLabel";
            profileNameLabel.Size = new System.Drawing.Size(328, 13);
            profileNameLabel.TabIndex = 8;
            profileNameLabel.Text = "Profilnamn. Det namn som skall synas i listan över mallar att skriva ut";
            // 
            // reportTemplateLabel
            // 
            reportTemplateLabel.AutoSize = true;
            reportTemplateLabel.Location = new System.Drawing.Point(13, 64);
            reportTemplateLabel.Name = "reportTemplateLabel";
            reportTemplateLabel.Size = new System.Drawing.Size(66, 13);
            reportTemplateLabel.TabIndex = 9;
            reportTemplateLabel.Text = "Utskriftsmall.";
            // 
            // imagePathLabel
            // 
            imagePathLabel.AutoSize = true;
            imagePathLabel.Location = new System.Drawing.Point(13, 148);
            imagePathLabel.Name = "imagePathLabel";
            imagePathLabel.Size = new System.Drawing.Size(140, 13);
            imagePathLabel.TabIndex = 10;
            imagePathLabel.Text = "Här finns bilderna för mallen:";
            // 
            // printerNameLabel
            // 
            printerNameLabel.AutoSize = true;
            printerNameLabel.Enabled = false;
            printerNameLabel.Location = new System.Drawing.Point(27, 136);
            printerNameLabel.Name = "printerNameLabel";
            printerNameLabel.Size = new System.Drawing.Size(71, 13);
            printerNameLabel.TabIndex = 17;
            printerNameLabel.Text = "Printer Name:";
            // 
            // pdfFilenameLabel
            // 
            pdfFilenameLabel.AutoSize = true;
            pdfFilenameLabel.Enabled = false;
            pdfFilenameLabel.Location = new System.Drawing.Point(27, 67);
            pdfFilenameLabel.Name = "pdfFilenameLabel";
            pdfFilenameLabel.Size = new System.Drawing.Size(44, 13);
            pdfFilenameLabel.TabIndex = 14;
            pdfFilenameLabel.Text = "Pdf mall";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Enabled = false;
            label1.Location = new System.Drawing.Point(172, 67);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(132, 13);
            label1.TabIndex = 20;
            label1.Text = "Ex: Order_%id%_%datum%";
            // 
            // EditOfferPrefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(imagePathLabel);
            this.Controls.Add(this.imagePathTextBox);
            this.Controls.Add(reportTemplateLabel);
            this.Controls.Add(this.reportTemplateTextBox);
            this.Controls.Add(profileNameLabel);
            this.Controls.Add(this.profileNameTextBox);
            this.Controls.Add(this.button1);
            this.Name = "EditOfferPrefs";
            this.Size = new System.Drawing.Size(509, 509);
            ((System.ComponentModel.ISupportInitialize)(this.offerSettingsBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox profileNameTextBox;
        private System.Windows.Forms.BindingSource offerSettingsBindingSource;
        private System.Windows.Forms.TextBox reportTemplateTextBox;
        private System.Windows.Forms.TextBox imagePathTextBox;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox printCheckBox;
        private System.Windows.Forms.CheckBox previewCheckBox;
        private System.Windows.Forms.TextBox pdfFilenameTextBox;
        private System.Windows.Forms.CheckBox pdfCheckBox;
        private System.Windows.Forms.CheckBox emailCheckBox;
    }
}
