namespace BildDokument.UserControls
{
    partial class UserControl1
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
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.defaultMaxHeightTextBox = new System.Windows.Forms.TextBox();
            this.stdAppSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.defaultMaxWidthTextBox = new System.Windows.Forms.TextBox();
            this.defaultImageFolderTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.bestLevDatumLoockUp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label defaultMaxHeightLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label defaultMaxWidthLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label defaultImageFolderLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.imageSortOrderControl1 = new BildDokument.ImageSortOrderControl();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.stdAppSettingsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMaxHeightTextBox
            // 
            this.defaultMaxHeightTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stdAppSettingsBindingSource, "DefaultMaxHeight", true));
            this.defaultMaxHeightTextBox.Location = new System.Drawing.Point(126, 4);
            this.defaultMaxHeightTextBox.Name = "defaultMaxHeightTextBox";
            this.defaultMaxHeightTextBox.Size = new System.Drawing.Size(100, 20);
            this.defaultMaxHeightTextBox.TabIndex = 2;
            // 
            // stdAppSettingsBindingSource
            // 
            this.stdAppSettingsBindingSource.DataSource = typeof(BildDokument.DataTypes.StdAppSettings);
            // 
            // defaultMaxWidthTextBox
            // 
            this.defaultMaxWidthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stdAppSettingsBindingSource, "DefaultMaxWidth", true));
            this.defaultMaxWidthTextBox.Location = new System.Drawing.Point(126, 38);
            this.defaultMaxWidthTextBox.Name = "defaultMaxWidthTextBox";
            this.defaultMaxWidthTextBox.Size = new System.Drawing.Size(100, 20);
            this.defaultMaxWidthTextBox.TabIndex = 4;
            // 
            // defaultImageFolderTextBox
            // 
            this.defaultImageFolderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stdAppSettingsBindingSource, "DefaultImageFolder", true));
            this.defaultImageFolderTextBox.Location = new System.Drawing.Point(126, 67);
            this.defaultImageFolderTextBox.Name = "defaultImageFolderTextBox";
            this.defaultImageFolderTextBox.Size = new System.Drawing.Size(420, 20);
            this.defaultImageFolderTextBox.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(126, 93);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Bläddra";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // bestLevDatumLoockUp
            // 
            this.bestLevDatumLoockUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stdAppSettingsBindingSource, "BestLevDatumLoockup", true));
            this.bestLevDatumLoockUp.Location = new System.Drawing.Point(126, 323);
            this.bestLevDatumLoockUp.Name = "bestLevDatumLoockUp";
            this.bestLevDatumLoockUp.Size = new System.Drawing.Size(150, 20);
            this.bestLevDatumLoockUp.TabIndex = 11;
           // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Beställnings lev.datum loockup";
            // 
            // defaultMaxHeightLabel
            // 
            defaultMaxHeightLabel.AutoSize = true;
            defaultMaxHeightLabel.Location = new System.Drawing.Point(3, 11);
            defaultMaxHeightLabel.Name = "defaultMaxHeightLabel";
            defaultMaxHeightLabel.Size = new System.Drawing.Size(96, 13);
            defaultMaxHeightLabel.TabIndex = 1;
            defaultMaxHeightLabel.Text = "Max.höjd på bilder:";
            // 
            // defaultMaxWidthLabel
            // 
            defaultMaxWidthLabel.AutoSize = true;
            defaultMaxWidthLabel.Location = new System.Drawing.Point(3, 45);
            defaultMaxWidthLabel.Name = "defaultMaxWidthLabel";
            defaultMaxWidthLabel.Size = new System.Drawing.Size(103, 13);
            defaultMaxWidthLabel.TabIndex = 3;
            defaultMaxWidthLabel.Text = "Max.bredd på bilder:";
           // 
            // defaultImageFolderLabel
            // 
            defaultImageFolderLabel.AutoSize = true;
            defaultImageFolderLabel.Location = new System.Drawing.Point(3, 74);
            defaultImageFolderLabel.Name = "defaultImageFolderLabel";
            defaultImageFolderLabel.Size = new System.Drawing.Size(83, 13);
            defaultImageFolderLabel.TabIndex = 5;
            defaultImageFolderLabel.Text = "Här finns bilder. ";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(233, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(188, 13);
            label1.TabIndex = 8;
            label1.Text = "(Om dessa är noll sker ingen skalning.)";
            // 
            // imageSortOrderControl1
            // 
            this.imageSortOrderControl1.Location = new System.Drawing.Point(6, 162);
            this.imageSortOrderControl1.Name = "imageSortOrderControl1";
            this.imageSortOrderControl1.Size = new System.Drawing.Size(473, 155);
            this.imageSortOrderControl1.TabIndex = 9;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 146);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(252, 13);
            label2.TabIndex = 10;
            label2.Text = "Bestämmer ordningen på hur bilder skall sökas upp. ";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bestLevDatumLoockUp);
            this.Controls.Add(label2);
            this.Controls.Add(this.imageSortOrderControl1);
            this.Controls.Add(label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(defaultImageFolderLabel);
            this.Controls.Add(this.defaultImageFolderTextBox);
            this.Controls.Add(defaultMaxWidthLabel);
            this.Controls.Add(this.defaultMaxWidthTextBox);
            this.Controls.Add(defaultMaxHeightLabel);
            this.Controls.Add(this.defaultMaxHeightTextBox);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(584, 395);
            ((System.ComponentModel.ISupportInitialize)(this.stdAppSettingsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.BindingSource stdAppSettingsBindingSource;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox defaultMaxHeightTextBox;
        private System.Windows.Forms.TextBox defaultMaxWidthTextBox;
        private System.Windows.Forms.TextBox defaultImageFolderTextBox;
        private ImageSortOrderControl imageSortOrderControl1;
        private System.Windows.Forms.TextBox bestLevDatumLoockUp;

        #endregion
    }
}
