namespace FENNETIX
{
    partial class frmDownloadBBCodes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadBBCodes));
            this.lblPer = new System.Windows.Forms.Label();
            this.pgbarBBList = new System.Windows.Forms.ProgressBar();
            this.btnDownloadBBList = new System.Windows.Forms.Button();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.txtfilepath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ofdlgFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblPer
            // 
            this.lblPer.AutoSize = true;
            this.lblPer.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPer.Location = new System.Drawing.Point(270, 62);
            this.lblPer.Name = "lblPer";
            this.lblPer.Size = new System.Drawing.Size(0, 14);
            this.lblPer.TabIndex = 269;
            // 
            // pgbarBBList
            // 
            this.pgbarBBList.Location = new System.Drawing.Point(24, 93);
            this.pgbarBBList.Name = "pgbarBBList";
            this.pgbarBBList.Size = new System.Drawing.Size(369, 18);
            this.pgbarBBList.TabIndex = 268;
            // 
            // btnDownloadBBList
            // 
            this.btnDownloadBBList.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadBBList.ForeColor = System.Drawing.Color.White;
            this.btnDownloadBBList.Location = new System.Drawing.Point(88, 51);
            this.btnDownloadBBList.Name = "btnDownloadBBList";
            this.btnDownloadBBList.Size = new System.Drawing.Size(174, 34);
            this.btnDownloadBBList.TabIndex = 267;
            this.btnDownloadBBList.Text = "Update Bank/Branch List";
            this.btnDownloadBBList.UseVisualStyleBackColor = false;
            this.btnDownloadBBList.Click += new System.EventHandler(this.btnDownloadBBList_Click);
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnFileBrowse.Location = new System.Drawing.Point(359, 18);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(33, 26);
            this.btnFileBrowse.TabIndex = 311;
            this.btnFileBrowse.Text = " ...";
            this.btnFileBrowse.UseVisualStyleBackColor = false;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // txtfilepath
            // 
            this.txtfilepath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfilepath.Location = new System.Drawing.Point(88, 22);
            this.txtfilepath.MaxLength = 15;
            this.txtfilepath.Name = "txtfilepath";
            this.txtfilepath.ReadOnly = true;
            this.txtfilepath.Size = new System.Drawing.Size(265, 20);
            this.txtfilepath.TabIndex = 312;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(20, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 313;
            this.label8.Text = "Select File :";
            // 
            // ofdlgFile
            // 
            this.ofdlgFile.FileName = "openFileDialog1";
            // 
            // frmDownloadBBCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(405, 121);
            this.Controls.Add(this.btnFileBrowse);
            this.Controls.Add(this.txtfilepath);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPer);
            this.Controls.Add(this.pgbarBBList);
            this.Controls.Add(this.btnDownloadBBList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDownloadBBCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Bank/Branch List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPer;
        private System.Windows.Forms.ProgressBar pgbarBBList;
        private System.Windows.Forms.Button btnDownloadBBList;
        private System.Windows.Forms.Button btnFileBrowse;
        internal System.Windows.Forms.TextBox txtfilepath;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.OpenFileDialog ofdlgFile;
    }
}
