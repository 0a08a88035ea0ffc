namespace FENNETIX
{
    partial class frmMain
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
            this.btnUploadFiles = new System.Windows.Forms.Button();
            this.btnDownloadFiles = new System.Windows.Forms.Button();
            this.btnDownloadBBCodes = new System.Windows.Forms.Button();
            this.btnViewBBCodes = new System.Windows.Forms.Button();
            this.btnCreateTemplates = new System.Windows.Forms.Button();
            this.btnTemplateTransactions = new System.Windows.Forms.Button();
            this.btnChangePermission = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUploadFiles
            // 
            this.btnUploadFiles.BackColor = System.Drawing.Color.SteelBlue;
            this.btnUploadFiles.ForeColor = System.Drawing.Color.White;
            this.btnUploadFiles.Location = new System.Drawing.Point(20, 20);
            this.btnUploadFiles.Name = "btnUploadFiles";
            this.btnUploadFiles.Size = new System.Drawing.Size(220, 30);
            this.btnUploadFiles.TabIndex = 0;
            this.btnUploadFiles.Text = "Upload Transaction Files";
            this.btnUploadFiles.UseVisualStyleBackColor = false;
            this.btnUploadFiles.Click += new System.EventHandler(this.btnUploadFiles_Click);
            // 
            // btnDownloadFiles
            // 
            this.btnDownloadFiles.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadFiles.ForeColor = System.Drawing.Color.White;
            this.btnDownloadFiles.Location = new System.Drawing.Point(20, 56);
            this.btnDownloadFiles.Name = "btnDownloadFiles";
            this.btnDownloadFiles.Size = new System.Drawing.Size(220, 30);
            this.btnDownloadFiles.TabIndex = 1;
            this.btnDownloadFiles.Text = "Download Files";
            this.btnDownloadFiles.UseVisualStyleBackColor = false;
            this.btnDownloadFiles.Click += new System.EventHandler(this.btnDownloadFiles_Click);
            // 
            // btnDownloadBBCodes
            // 
            this.btnDownloadBBCodes.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDownloadBBCodes.ForeColor = System.Drawing.Color.White;
            this.btnDownloadBBCodes.Location = new System.Drawing.Point(20, 92);
            this.btnDownloadBBCodes.Name = "btnDownloadBBCodes";
            this.btnDownloadBBCodes.Size = new System.Drawing.Size(220, 30);
            this.btnDownloadBBCodes.TabIndex = 2;
            this.btnDownloadBBCodes.Text = "Update Bank/Branch List";
            this.btnDownloadBBCodes.UseVisualStyleBackColor = false;
            this.btnDownloadBBCodes.Click += new System.EventHandler(this.btnDownloadBBCodes_Click);
            // 
            // btnViewBBCodes
            // 
            this.btnViewBBCodes.BackColor = System.Drawing.Color.SteelBlue;
            this.btnViewBBCodes.ForeColor = System.Drawing.Color.White;
            this.btnViewBBCodes.Location = new System.Drawing.Point(20, 128);
            this.btnViewBBCodes.Name = "btnViewBBCodes";
            this.btnViewBBCodes.Size = new System.Drawing.Size(220, 30);
            this.btnViewBBCodes.TabIndex = 3;
            this.btnViewBBCodes.Text = "View Bank/Branch Codes";
            this.btnViewBBCodes.UseVisualStyleBackColor = false;
            this.btnViewBBCodes.Click += new System.EventHandler(this.btnViewBBCodes_Click);
            // 
            // btnCreateTemplates
            // 
            this.btnCreateTemplates.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCreateTemplates.ForeColor = System.Drawing.Color.White;
            this.btnCreateTemplates.Location = new System.Drawing.Point(20, 164);
            this.btnCreateTemplates.Name = "btnCreateTemplates";
            this.btnCreateTemplates.Size = new System.Drawing.Size(220, 30);
            this.btnCreateTemplates.TabIndex = 4;
            this.btnCreateTemplates.Text = "Create Templates";
            this.btnCreateTemplates.UseVisualStyleBackColor = false;
            this.btnCreateTemplates.Click += new System.EventHandler(this.btnCreateTemplates_Click);
            // 
            // btnTemplateTransactions
            // 
            this.btnTemplateTransactions.BackColor = System.Drawing.Color.SteelBlue;
            this.btnTemplateTransactions.ForeColor = System.Drawing.Color.White;
            this.btnTemplateTransactions.Location = new System.Drawing.Point(20, 200);
            this.btnTemplateTransactions.Name = "btnTemplateTransactions";
            this.btnTemplateTransactions.Size = new System.Drawing.Size(220, 30);
            this.btnTemplateTransactions.TabIndex = 5;
            this.btnTemplateTransactions.Text = "Add Transactions";
            this.btnTemplateTransactions.UseVisualStyleBackColor = false;
            this.btnTemplateTransactions.Click += new System.EventHandler(this.btnTemplateTransactions_Click);
            // 
            // btnChangePermission
            // 
            this.btnChangePermission.BackColor = System.Drawing.Color.SteelBlue;
            this.btnChangePermission.ForeColor = System.Drawing.Color.White;
            this.btnChangePermission.Location = new System.Drawing.Point(20, 236);
            this.btnChangePermission.Name = "btnChangePermission";
            this.btnChangePermission.Size = new System.Drawing.Size(220, 30);
            this.btnChangePermission.TabIndex = 6;
            this.btnChangePermission.Text = "Change Permission";
            this.btnChangePermission.UseVisualStyleBackColor = false;
            this.btnChangePermission.Click += new System.EventHandler(this.btnChangePermission_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(260, 284);
            this.Controls.Add(this.btnUploadFiles);
            this.Controls.Add(this.btnDownloadFiles);
            this.Controls.Add(this.btnDownloadBBCodes);
            this.Controls.Add(this.btnViewBBCodes);
            this.Controls.Add(this.btnCreateTemplates);
            this.Controls.Add(this.btnTemplateTransactions);
            this.Controls.Add(this.btnChangePermission);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENNETIX";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnUploadFiles;
        private System.Windows.Forms.Button btnDownloadFiles;
        private System.Windows.Forms.Button btnDownloadBBCodes;
        private System.Windows.Forms.Button btnViewBBCodes;
        private System.Windows.Forms.Button btnCreateTemplates;
        private System.Windows.Forms.Button btnTemplateTransactions;
        private System.Windows.Forms.Button btnChangePermission;
    }
}
