namespace FENNETIX
{
    partial class frmTemplateTransactions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemplateTransactions));
            this.cboxBranch = new System.Windows.Forms.ComboBox();
            this.cboxBank = new System.Windows.Forms.ComboBox();
            this.txtBRCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtACNo = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtPayee = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboxTemplates = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvBBCodes = new System.Windows.Forms.DataGridView();
            this.ofdlgFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSheetNo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRowNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.txtfilepath = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtParticulars = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBBCodes)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboxBranch
            // 
            this.cboxBranch.FormattingEnabled = true;
            this.cboxBranch.Location = new System.Drawing.Point(126, 153);
            this.cboxBranch.Name = "cboxBranch";
            this.cboxBranch.Size = new System.Drawing.Size(209, 21);
            this.cboxBranch.TabIndex = 5;
            this.cboxBranch.SelectedIndexChanged += new System.EventHandler(this.cboxBranch_SelectedIndexChanged);
            // 
            // cboxBank
            // 
            this.cboxBank.FormattingEnabled = true;
            this.cboxBank.Location = new System.Drawing.Point(126, 126);
            this.cboxBank.Name = "cboxBank";
            this.cboxBank.Size = new System.Drawing.Size(209, 21);
            this.cboxBank.TabIndex = 4;
            this.cboxBank.SelectedIndexChanged += new System.EventHandler(this.cboxBank_SelectedIndexChanged);
            // 
            // txtBRCode
            // 
            this.txtBRCode.Enabled = false;
            this.txtBRCode.Location = new System.Drawing.Point(341, 152);
            this.txtBRCode.MaxLength = 10;
            this.txtBRCode.Name = "txtBRCode";
            this.txtBRCode.Size = new System.Drawing.Size(59, 20);
            this.txtBRCode.TabIndex = 292;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 291;
            this.label6.Text = "Branch Code :";
            // 
            // txtBCode
            // 
            this.txtBCode.Enabled = false;
            this.txtBCode.Location = new System.Drawing.Point(341, 126);
            this.txtBCode.MaxLength = 10;
            this.txtBCode.Name = "txtBCode";
            this.txtBCode.Size = new System.Drawing.Size(59, 20);
            this.txtBCode.TabIndex = 290;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 289;
            this.label5.Text = "Bank Code :";
            // 
            // txtACNo
            // 
            this.txtACNo.Location = new System.Drawing.Point(126, 100);
            this.txtACNo.MaxLength = 12;
            this.txtACNo.Name = "txtACNo";
            this.txtACNo.Size = new System.Drawing.Size(120, 20);
            this.txtACNo.TabIndex = 3;
            this.txtACNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtACNo_KeyPress);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.SteelBlue;
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(882, 298);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 27);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(846, 556);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 27);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save Template";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPayee
            // 
            this.txtPayee.Location = new System.Drawing.Point(126, 74);
            this.txtPayee.MaxLength = 50;
            this.txtPayee.Name = "txtPayee";
            this.txtPayee.Size = new System.Drawing.Size(383, 20);
            this.txtPayee.TabIndex = 2;
            this.txtPayee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPayee_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 287;
            this.label3.Text = "Payee /Payer Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 286;
            this.label2.Text = "A/C No :";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(126, 48);
            this.txtRefNo.MaxLength = 15;
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(120, 20);
            this.txtRefNo.TabIndex = 1;
            this.txtRefNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRefNo_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 285;
            this.label1.Text = "Ref No :";
            // 
            // cboxTemplates
            // 
            this.cboxTemplates.FormattingEnabled = true;
            this.cboxTemplates.Location = new System.Drawing.Point(126, 21);
            this.cboxTemplates.Name = "cboxTemplates";
            this.cboxTemplates.Size = new System.Drawing.Size(209, 21);
            this.cboxTemplates.TabIndex = 0;
            this.cboxTemplates.SelectedIndexChanged += new System.EventHandler(this.cboxTempl_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 294;
            this.label4.Text = "Select Template :";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(126, 180);
            this.txtAmount.MaxLength = 15;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            this.txtAmount.TabIndex = 6;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 296;
            this.label7.Text = "Amount :";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(762, 298);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(114, 27);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add Transaction";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvBBCodes
            // 
            this.dgvBBCodes.AllowUserToAddRows = false;
            this.dgvBBCodes.AllowUserToOrderColumns = true;
            this.dgvBBCodes.AllowUserToResizeColumns = false;
            this.dgvBBCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBBCodes.Location = new System.Drawing.Point(14, 329);
            this.dgvBBCodes.Name = "dgvBBCodes";
            this.dgvBBCodes.ReadOnly = true;
            this.dgvBBCodes.RowHeadersVisible = false;
            this.dgvBBCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBBCodes.Size = new System.Drawing.Size(943, 221);
            this.dgvBBCodes.TabIndex = 298;
            this.dgvBBCodes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBBCodes_CellClick);
            // 
            // ofdlgFile
            // 
            this.ofdlgFile.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSheetNo);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtRowNo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnFileBrowse);
            this.groupBox1.Controls.Add(this.txtfilepath);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 258);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(511, 65);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // txtSheetNo
            // 
            this.txtSheetNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSheetNo.Location = new System.Drawing.Point(304, 37);
            this.txtSheetNo.MaxLength = 2;
            this.txtSheetNo.Name = "txtSheetNo";
            this.txtSheetNo.Size = new System.Drawing.Size(31, 20);
            this.txtSheetNo.TabIndex = 11;
            this.txtSheetNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSheetNo_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(240, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 312;
            this.label10.Text = "Sheet No :";
            // 
            // txtRowNo
            // 
            this.txtRowNo.Enabled = false;
            this.txtRowNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRowNo.Location = new System.Drawing.Point(188, 37);
            this.txtRowNo.MaxLength = 2;
            this.txtRowNo.Name = "txtRowNo";
            this.txtRowNo.Size = new System.Drawing.Size(31, 20);
            this.txtRowNo.TabIndex = 10;
            this.txtRowNo.Text = "2";
            this.txtRowNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRowNo_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(109, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 311;
            this.label9.Text = "Start Row No :";
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnFileBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFileBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnFileBrowse.Location = new System.Drawing.Point(455, 12);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(28, 20);
            this.btnFileBrowse.TabIndex = 9;
            this.btnFileBrowse.Text = "...";
            this.btnFileBrowse.UseVisualStyleBackColor = false;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // txtfilepath
            // 
            this.txtfilepath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfilepath.Location = new System.Drawing.Point(112, 12);
            this.txtfilepath.MaxLength = 15;
            this.txtfilepath.Name = "txtfilepath";
            this.txtfilepath.ReadOnly = true;
            this.txtfilepath.Size = new System.Drawing.Size(342, 20);
            this.txtfilepath.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(15, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 310;
            this.label8.Text = "Select Excel File :";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBox1.Location = new System.Drawing.Point(13, 245);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(187, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Upload Data From Excel File";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // txtParticulars
            // 
            this.txtParticulars.Location = new System.Drawing.Point(126, 206);
            this.txtParticulars.MaxLength = 20;
            this.txtParticulars.Name = "txtParticulars";
            this.txtParticulars.Size = new System.Drawing.Size(293, 20);
            this.txtParticulars.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 209);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 13);
            this.label12.TabIndex = 302;
            this.label12.Text = "Paticulars :";
            // 
            // frmTemplateTransactions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(971, 607);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtParticulars);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvBBCodes);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboxTemplates);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboxBranch);
            this.Controls.Add(this.cboxBank);
            this.Controls.Add(this.txtBRCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtACNo);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtPayee);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRefNo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTemplateTransactions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Transactions";
            this.Load += new System.EventHandler(this.frmTemplateTransactions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBBCodes)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboxBranch;
        private System.Windows.Forms.ComboBox cboxBank;
        internal System.Windows.Forms.TextBox txtBRCode;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtBCode;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtACNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.TextBox txtPayee;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtRefNo;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboxTemplates;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtAmount;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dgvBBCodes;
        private System.Windows.Forms.OpenFileDialog ofdlgFile;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtSheetNo;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox txtRowNo;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnFileBrowse;
        internal System.Windows.Forms.TextBox txtfilepath;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.TextBox txtParticulars;
        internal System.Windows.Forms.Label label12;
    }
}
