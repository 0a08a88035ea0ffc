namespace FENNETIX
{
    partial class frmDownloadFiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadFiles));
            this.btnDownloadFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAccNo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CompanyNames = new System.Windows.Forms.ComboBox();
            this.Lblprocess = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnDownloadFile
            // 
            this.btnDownloadFile.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadFile.Enabled = false;
            this.btnDownloadFile.ForeColor = System.Drawing.Color.White;
            this.btnDownloadFile.Location = new System.Drawing.Point(205, 80);
            this.btnDownloadFile.Name = "btnDownloadFile";
            this.btnDownloadFile.Size = new System.Drawing.Size(98, 27);
            this.btnDownloadFile.TabIndex = 231;
            this.btnDownloadFile.Text = "Download File";
            this.btnDownloadFile.UseVisualStyleBackColor = false;
            this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 241;
            this.label1.Text = "Account Number :";
            // 
            // cbAccNo
            // 
            this.cbAccNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbAccNo.FormattingEnabled = true;
            this.cbAccNo.Location = new System.Drawing.Point(112, 9);
            this.cbAccNo.Name = "cbAccNo";
            this.cbAccNo.Size = new System.Drawing.Size(191, 21);
            this.cbAccNo.TabIndex = 240;
            this.cbAccNo.SelectedIndexChanged += new System.EventHandler(this.cbAccNo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 244;
            this.label2.Text = "Company Name :";
            // 
            // CompanyNames
            // 
            this.CompanyNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompanyNames.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CompanyNames.FormattingEnabled = true;
            this.CompanyNames.Location = new System.Drawing.Point(112, 43);
            this.CompanyNames.Name = "CompanyNames";
            this.CompanyNames.Size = new System.Drawing.Size(191, 21);
            this.CompanyNames.TabIndex = 243;
            // 
            // Lblprocess
            // 
            this.Lblprocess.AutoSize = true;
            this.Lblprocess.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lblprocess.Location = new System.Drawing.Point(24, 83);
            this.Lblprocess.Name = "Lblprocess";
            this.Lblprocess.Size = new System.Drawing.Size(0, 24);
            this.Lblprocess.TabIndex = 245;
            // 
            // frmDownloadFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(331, 123);
            this.Controls.Add(this.Lblprocess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CompanyNames);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAccNo);
            this.Controls.Add(this.btnDownloadFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDownloadFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Files";
            this.Load += new System.EventHandler(this.frmDownloadFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnDownloadFile;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAccNo;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CompanyNames;
        private System.Windows.Forms.Label Lblprocess;
    }
}
