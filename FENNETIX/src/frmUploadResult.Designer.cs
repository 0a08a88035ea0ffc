namespace FENNETIX
{
    partial class frmUploadResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Label lbl_totalRecords;
        internal System.Windows.Forms.Label lbl_validRecords;
        internal System.Windows.Forms.Label lbl_ValidTotalAmt;
        internal System.Windows.Forms.Label lbl_invalidRecords;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView tbl_ErrorRecords;
        internal System.Windows.Forms.Label lbl_errormsginfo;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_No;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_totalRecords = new System.Windows.Forms.Label();
            this.lbl_validRecords = new System.Windows.Forms.Label();
            this.lbl_ValidTotalAmt = new System.Windows.Forms.Label();
            this.lbl_invalidRecords = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbl_ErrorRecords = new System.Windows.Forms.DataGridView();
            this.lbl_errormsginfo = new System.Windows.Forms.Label();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_No = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ErrorRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_totalRecords
            // 
            this.lbl_totalRecords.AutoSize = true;
            this.lbl_totalRecords.Location = new System.Drawing.Point(6, 16);
            this.lbl_totalRecords.Name = "lbl_totalRecords";
            this.lbl_totalRecords.Size = new System.Drawing.Size(80, 13);
            this.lbl_totalRecords.TabIndex = 0;
            this.lbl_totalRecords.Text = "Total Records :";
            // 
            // lbl_validRecords
            // 
            this.lbl_validRecords.AutoSize = true;
            this.lbl_validRecords.Location = new System.Drawing.Point(6, 40);
            this.lbl_validRecords.Name = "lbl_validRecords";
            this.lbl_validRecords.Size = new System.Drawing.Size(79, 13);
            this.lbl_validRecords.TabIndex = 1;
            this.lbl_validRecords.Text = "Valid Records :";
            // 
            // lbl_ValidTotalAmt
            // 
            this.lbl_ValidTotalAmt.AutoSize = true;
            this.lbl_ValidTotalAmt.Location = new System.Drawing.Point(6, 65);
            this.lbl_ValidTotalAmt.Name = "lbl_ValidTotalAmt";
            this.lbl_ValidTotalAmt.Size = new System.Drawing.Size(102, 13);
            this.lbl_ValidTotalAmt.TabIndex = 2;
            this.lbl_ValidTotalAmt.Text = "Valid Total Amount :";
            // 
            // lbl_invalidRecords
            // 
            this.lbl_invalidRecords.AutoSize = true;
            this.lbl_invalidRecords.Location = new System.Drawing.Point(6, 87);
            this.lbl_invalidRecords.Name = "lbl_invalidRecords";
            this.lbl_invalidRecords.Size = new System.Drawing.Size(87, 13);
            this.lbl_invalidRecords.TabIndex = 3;
            this.lbl_invalidRecords.Text = "Invalid Records :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_totalRecords);
            this.groupBox1.Controls.Add(this.lbl_validRecords);
            this.groupBox1.Controls.Add(this.lbl_ValidTotalAmt);
            this.groupBox1.Controls.Add(this.lbl_invalidRecords);
            this.groupBox1.Location = new System.Drawing.Point(11, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 107);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbl_ErrorRecords);
            this.groupBox2.Location = new System.Drawing.Point(11, 113);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(592, 279);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Error Details";
            // 
            // tbl_ErrorRecords
            // 
            this.tbl_ErrorRecords.AllowUserToAddRows = false;
            this.tbl_ErrorRecords.AllowUserToDeleteRows = false;
            this.tbl_ErrorRecords.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.tbl_ErrorRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_ErrorRecords.Location = new System.Drawing.Point(6, 19);
            this.tbl_ErrorRecords.Name = "tbl_ErrorRecords";
            this.tbl_ErrorRecords.ReadOnly = true;
            this.tbl_ErrorRecords.RowHeadersVisible = false;
            this.tbl_ErrorRecords.Size = new System.Drawing.Size(580, 254);
            this.tbl_ErrorRecords.TabIndex = 0;
            // 
            // lbl_errormsginfo
            // 
            this.lbl_errormsginfo.AutoSize = true;
            this.lbl_errormsginfo.Location = new System.Drawing.Point(12, 401);
            this.lbl_errormsginfo.Name = "lbl_errormsginfo";
            this.lbl_errormsginfo.Size = new System.Drawing.Size(502, 13);
            this.lbl_errormsginfo.TabIndex = 8;
            this.lbl_errormsginfo.Text = "Some records in the uploaded file couldn\'t be processed. Do you want to continue w" +
    "ith the valid records?";
            // 
            // btn_confirm
            // 
            this.btn_confirm.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_confirm.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_confirm.Location = new System.Drawing.Point(439, 425);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(75, 23);
            this.btn_confirm.TabIndex = 11;
            this.btn_confirm.Text = "Yes";
            this.btn_confirm.UseVisualStyleBackColor = false;
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_No
            // 
            this.btn_No.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_No.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_No.Location = new System.Drawing.Point(523, 425);
            this.btn_No.Name = "btn_No";
            this.btn_No.Size = new System.Drawing.Size(75, 23);
            this.btn_No.TabIndex = 12;
            this.btn_No.Text = "No";
            this.btn_No.UseVisualStyleBackColor = false;
            this.btn_No.Click += new System.EventHandler(this.btn_No_Click);
            // 
            // frmUploadResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(610, 452);
            this.Controls.Add(this.btn_No);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl_errormsginfo);
            this.Controls.Add(this.btn_confirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmUploadResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload Summary";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ErrorRecords)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
