namespace BildDokument.UserControls
{
    partial class Custom1Input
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
            this.label1 = new System.Windows.Forms.Label();
            this.articleFromTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.articleToTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.artGroupFromTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.artGroupToTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.priceListComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Artikelnr från";
            // 
            // articleFromTextBox
            // 
            this.articleFromTextBox.Location = new System.Drawing.Point(16, 22);
            this.articleFromTextBox.Name = "articleFromTextBox";
            this.articleFromTextBox.Size = new System.Drawing.Size(144, 20);
            this.articleFromTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 6);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Artikelnr till";
            // 
            // articleToTextBox
            // 
            this.articleToTextBox.Location = new System.Drawing.Point(180, 22);
            this.articleToTextBox.Name = "articleToTextBox";
            this.articleToTextBox.Size = new System.Drawing.Size(144, 20);
            this.articleToTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 52);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Artikelgrupp från";
            // 
            // artGroupFromTextBox
            // 
            this.artGroupFromTextBox.Location = new System.Drawing.Point(16, 68);
            this.artGroupFromTextBox.Name = "artGroupFromTextBox";
            this.artGroupFromTextBox.Size = new System.Drawing.Size(144, 20);
            this.artGroupFromTextBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(180, 52);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Artikelgrupp till";
            // 
            // artGroupToTextBox
            // 
            this.artGroupToTextBox.Location = new System.Drawing.Point(180, 68);
            this.artGroupToTextBox.Name = "artGroupToTextBox";
            this.artGroupToTextBox.Size = new System.Drawing.Size(144, 20);
            this.artGroupToTextBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 98);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Benämning börjar med";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(16, 114);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(308, 20);
            this.nameTextBox.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 144);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Prislista";
            // 
            // priceListComboBox
            // 
            this.priceListComboBox.FormattingEnabled = true;
            this.priceListComboBox.Location = new System.Drawing.Point(16, 160);
            this.priceListComboBox.Name = "priceListComboBox";
            this.priceListComboBox.Size = new System.Drawing.Size(308, 21);
            this.priceListComboBox.TabIndex = 11;
            this.priceListComboBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.PriceListComboBox_Format);
            // 
            // Custom1Input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.articleFromTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.articleToTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.artGroupFromTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.artGroupToTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.priceListComboBox);
            // Name is the name filter here, so the control's own name is set on the base.
            base.Name = "Custom1Input";
            this.Size = new System.Drawing.Size(340, 195);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox articleFromTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox articleToTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox artGroupFromTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox artGroupToTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox priceListComboBox;
    }
}
