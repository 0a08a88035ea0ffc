namespace FENNETIX
{
    partial class frmUploadFiles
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUploadFiles));
            this.btnUploadTransaction = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtSheetIndexExcel = new System.Windows.Forms.TextBox();
            this.txtStartRowExcel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowseExcelFile = new System.Windows.Forms.Button();
            this.txtExcelFilePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBrowseTextFile = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTextFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboxTransType = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtAmtEndtext = new System.Windows.Forms.TextBox();
            this.txtNameEndtext = new System.Windows.Forms.TextBox();
            this.txtAmtStarttext = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNameStarttext = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtAmtExcel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNameExcel = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.rbbtnUploadTextFile = new System.Windows.Forms.RadioButton();
            this.rbbtnUploadExcelFile = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radWithout = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUploadTransaction
            // 
            this.btnUploadTransaction.BackColor = System.Drawing.Color.SteelBlue;
            this.btnUploadTransaction.ForeColor = System.Drawing.Color.White;
            this.btnUploadTransaction.Location = new System.Drawing.Point(155, 478);
            this.btnUploadTransaction.Name = "btnUploadTransaction";
            this.btnUploadTransaction.Size = new System.Drawing.Size(149, 27);
            this.btnUploadTransaction.TabIndex = 232;
            this.btnUploadTransaction.Text = "Upload Transaction";
            this.btnUploadTransaction.UseVisualStyleBackColor = false;
            this.btnUploadTransaction.Click += new System.EventHandler(this.btnUploadTransaction_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblCount);
            this.groupBox2.Controls.Add(this.txtSheetIndexExcel);
            this.groupBox2.Controls.Add(this.txtStartRowExcel);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnBrowseExcelFile);
            this.groupBox2.Controls.Add(this.txtExcelFilePath);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(4, 370);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(388, 102);
            this.groupBox2.TabIndex = 236;
            this.groupBox2.TabStop = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(147, 73);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 25);
            this.lblCount.TabIndex = 235;
            // 
            // txtSheetIndexExcel
            // 
            this.txtSheetIndexExcel.Location = new System.Drawing.Point(80, 74);
            this.txtSheetIndexExcel.MaxLength = 2;
            this.txtSheetIndexExcel.Name = "txtSheetIndexExcel";
            this.txtSheetIndexExcel.Size = new System.Drawing.Size(56, 20);
            this.txtSheetIndexExcel.TabIndex = 7;
            this.txtSheetIndexExcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSheetIndexExcel_KeyPress);
            // 
            // txtStartRowExcel
            // 
            this.txtStartRowExcel.Location = new System.Drawing.Point(80, 46);
            this.txtStartRowExcel.MaxLength = 2;
            this.txtStartRowExcel.Name = "txtStartRowExcel";
            this.txtStartRowExcel.Size = new System.Drawing.Size(56, 20);
            this.txtStartRowExcel.TabIndex = 6;
            this.txtStartRowExcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartRowExcel_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 234;
            this.label5.Text = "Sheet Index :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 233;
            this.label4.Text = "Start Row :";
            // 
            // btnBrowseExcelFile
            // 
            this.btnBrowseExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseExcelFile.Location = new System.Drawing.Point(328, 16);
            this.btnBrowseExcelFile.Name = "btnBrowseExcelFile";
            this.btnBrowseExcelFile.Size = new System.Drawing.Size(38, 23);
            this.btnBrowseExcelFile.TabIndex = 5;
            this.btnBrowseExcelFile.Text = "...";
            this.btnBrowseExcelFile.UseVisualStyleBackColor = true;
            this.btnBrowseExcelFile.Click += new System.EventHandler(this.btnBrowseExcelFile_Click);
            // 
            // txtExcelFilePath
            // 
            this.txtExcelFilePath.Location = new System.Drawing.Point(80, 18);
            this.txtExcelFilePath.MaxLength = 10;
            this.txtExcelFilePath.Name = "txtExcelFilePath";
            this.txtExcelFilePath.ReadOnly = true;
            this.txtExcelFilePath.Size = new System.Drawing.Size(242, 20);
            this.txtExcelFilePath.TabIndex = 231;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 224;
            this.label3.Text = "File Path :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 224;
            this.label1.Text = "File Path :";
            // 
            // btnBrowseTextFile
            // 
            this.btnBrowseTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTextFile.Location = new System.Drawing.Point(329, 16);
            this.btnBrowseTextFile.Name = "btnBrowseTextFile";
            this.btnBrowseTextFile.Size = new System.Drawing.Size(38, 23);
            this.btnBrowseTextFile.TabIndex = 3;
            this.btnBrowseTextFile.Text = "...";
            this.btnBrowseTextFile.UseVisualStyleBackColor = true;
            this.btnBrowseTextFile.Click += new System.EventHandler(this.btnBrowseTextFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBrowseTextFile);
            this.groupBox1.Controls.Add(this.txtTextFilePath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(3, 292);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 50);
            this.groupBox1.TabIndex = 235;
            this.groupBox1.TabStop = false;
            // 
            // txtTextFilePath
            // 
            this.txtTextFilePath.Location = new System.Drawing.Point(81, 18);
            this.txtTextFilePath.MaxLength = 10;
            this.txtTextFilePath.Name = "txtTextFilePath";
            this.txtTextFilePath.ReadOnly = true;
            this.txtTextFilePath.Size = new System.Drawing.Size(242, 20);
            this.txtTextFilePath.TabIndex = 231;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 234;
            this.label2.Text = "Select Template :";
            // 
            // cboxTransType
            // 
            this.cboxTransType.FormattingEnabled = true;
            this.cboxTransType.Location = new System.Drawing.Point(105, 19);
            this.cboxTransType.Name = "cboxTransType";
            this.cboxTransType.Size = new System.Drawing.Size(221, 21);
            this.cboxTransType.TabIndex = 229;
            this.cboxTransType.SelectedIndexChanged += new System.EventHandler(this.cboxTransType_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.SteelBlue;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(305, 478);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 27);
            this.button1.TabIndex = 237;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Controls.Add(this.txtAmtEndtext);
            this.groupBox3.Controls.Add(this.txtNameEndtext);
            this.groupBox3.Controls.Add(this.txtAmtStarttext);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtNameStarttext);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(194, 53);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(197, 112);
            this.groupBox3.TabIndex = 241;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Text File Parameters";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(143, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 247;
            this.pictureBox2.TabStop = false;
            // 
            // txtAmtEndtext
            // 
            this.txtAmtEndtext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtEndtext.Location = new System.Drawing.Point(132, 82);
            this.txtAmtEndtext.MaxLength = 3;
            this.txtAmtEndtext.Name = "txtAmtEndtext";
            this.txtAmtEndtext.Size = new System.Drawing.Size(51, 20);
            this.txtAmtEndtext.TabIndex = 14;
            this.txtAmtEndtext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmtEndtext_KeyPress);
            // 
            // txtNameEndtext
            // 
            this.txtNameEndtext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameEndtext.Location = new System.Drawing.Point(132, 60);
            this.txtNameEndtext.MaxLength = 3;
            this.txtNameEndtext.Name = "txtNameEndtext";
            this.txtNameEndtext.Size = new System.Drawing.Size(51, 20);
            this.txtNameEndtext.TabIndex = 6;
            this.txtNameEndtext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameEndtext_KeyPress);
            // 
            // txtAmtStarttext
            // 
            this.txtAmtStarttext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtStarttext.Location = new System.Drawing.Point(75, 82);
            this.txtAmtStarttext.MaxLength = 3;
            this.txtAmtStarttext.Name = "txtAmtStarttext";
            this.txtAmtStarttext.Size = new System.Drawing.Size(51, 20);
            this.txtAmtStarttext.TabIndex = 13;
            this.txtAmtStarttext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmtStarttext_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 241;
            this.label8.Text = "Amount:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(84, 41);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 233;
            this.label12.Text = "Character Length";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 232;
            this.label13.Text = "Parameter";
            // 
            // txtNameStarttext
            // 
            this.txtNameStarttext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameStarttext.Location = new System.Drawing.Point(75, 60);
            this.txtNameStarttext.MaxLength = 3;
            this.txtNameStarttext.Name = "txtNameStarttext";
            this.txtNameStarttext.Size = new System.Drawing.Size(51, 20);
            this.txtNameStarttext.TabIndex = 5;
            this.txtNameStarttext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameStarttext_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 231;
            this.label14.Text = "Employee ID:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.txtAmtExcel);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.txtNameExcel);
            this.groupBox4.Controls.Add(this.Label22);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(3, 53);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(185, 112);
            this.groupBox4.TabIndex = 240;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Excel File Parameters";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(148, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 230;
            this.pictureBox1.TabStop = false;
            // 
            // txtAmtExcel
            // 
            this.txtAmtExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtExcel.Location = new System.Drawing.Point(82, 82);
            this.txtAmtExcel.MaxLength = 2;
            this.txtAmtExcel.Name = "txtAmtExcel";
            this.txtAmtExcel.Size = new System.Drawing.Size(78, 20);
            this.txtAmtExcel.TabIndex = 4;
            this.txtAmtExcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmtExcel_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 229;
            this.label7.Text = "Amount:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(78, 41);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 13);
            this.label17.TabIndex = 221;
            this.label17.Text = "Column Number";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(6, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 220;
            this.label18.Text = "Parameter";
            // 
            // txtNameExcel
            // 
            this.txtNameExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameExcel.Location = new System.Drawing.Point(82, 60);
            this.txtNameExcel.MaxLength = 2;
            this.txtNameExcel.Name = "txtNameExcel";
            this.txtNameExcel.Size = new System.Drawing.Size(78, 20);
            this.txtNameExcel.TabIndex = 0;
            this.txtNameExcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameExcel_KeyPress);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label22.Location = new System.Drawing.Point(6, 60);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(70, 13);
            this.Label22.TabIndex = 219;
            this.Label22.Text = "Employee ID:";
            // 
            // rbbtnUploadTextFile
            // 
            this.rbbtnUploadTextFile.AutoSize = true;
            this.rbbtnUploadTextFile.Enabled = false;
            this.rbbtnUploadTextFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbbtnUploadTextFile.Location = new System.Drawing.Point(20, 269);
            this.rbbtnUploadTextFile.Name = "rbbtnUploadTextFile";
            this.rbbtnUploadTextFile.Size = new System.Drawing.Size(149, 17);
            this.rbbtnUploadTextFile.TabIndex = 242;
            this.rbbtnUploadTextFile.TabStop = true;
            this.rbbtnUploadTextFile.Text = "Upload From Text File";
            this.rbbtnUploadTextFile.UseVisualStyleBackColor = true;
            this.rbbtnUploadTextFile.CheckedChanged += new System.EventHandler(this.rbbtnUploadTextFile_CheckedChanged);
            // 
            // rbbtnUploadExcelFile
            // 
            this.rbbtnUploadExcelFile.AutoSize = true;
            this.rbbtnUploadExcelFile.Enabled = false;
            this.rbbtnUploadExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbbtnUploadExcelFile.Location = new System.Drawing.Point(21, 347);
            this.rbbtnUploadExcelFile.Name = "rbbtnUploadExcelFile";
            this.rbbtnUploadExcelFile.Size = new System.Drawing.Size(155, 17);
            this.rbbtnUploadExcelFile.TabIndex = 243;
            this.rbbtnUploadExcelFile.TabStop = true;
            this.rbbtnUploadExcelFile.Text = "Upload From Excel File";
            this.rbbtnUploadExcelFile.UseVisualStyleBackColor = true;
            this.rbbtnUploadExcelFile.CheckedChanged += new System.EventHandler(this.rbbtnUploadExcelFile_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radWithout);
            this.groupBox5.Controls.Add(this.radioButton1);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtComments);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Enabled = false;
            this.groupBox5.Location = new System.Drawing.Point(3, 171);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(388, 92);
            this.groupBox5.TabIndex = 244;
            this.groupBox5.TabStop = false;
            // 
            // radWithout
            // 
            this.radWithout.AutoSize = true;
            this.radWithout.Checked = true;
            this.radWithout.Location = new System.Drawing.Point(174, 55);
            this.radWithout.Name = "radWithout";
            this.radWithout.Size = new System.Drawing.Size(103, 17);
            this.radWithout.TabIndex = 227;
            this.radWithout.TabStop = true;
            this.radWithout.Text = "Without Decimal";
            this.radWithout.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(82, 55);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(88, 17);
            this.radioButton1.TabIndex = 226;
            this.radioButton1.Text = "With Decimal";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 225;
            this.label9.Text = "Decimal :";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(81, 18);
            this.txtComments.MaxLength = 20;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(293, 20);
            this.txtComments.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 224;
            this.label6.Text = "Comments :";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(21, 478);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 245;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmUploadFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(400, 506);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.rbbtnUploadExcelFile);
            this.Controls.Add(this.rbbtnUploadTextFile);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnUploadTransaction);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboxTransType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmUploadFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload Transaction Files";
            this.Load += new System.EventHandler(this.frmUploadFiles_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUploadTransaction;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.TextBox txtSheetIndexExcel;
        internal System.Windows.Forms.TextBox txtStartRowExcel;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBrowseExcelFile;
        internal System.Windows.Forms.TextBox txtExcelFilePath;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowseTextFile;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtTextFilePath;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboxTransType;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        internal System.Windows.Forms.TextBox txtAmtEndtext;
        internal System.Windows.Forms.TextBox txtNameEndtext;
        internal System.Windows.Forms.TextBox txtAmtStarttext;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txtNameStarttext;
        internal System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.TextBox txtAmtExcel;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox txtNameExcel;
        internal System.Windows.Forms.Label Label22;
        private System.Windows.Forms.RadioButton rbbtnUploadTextFile;
        private System.Windows.Forms.RadioButton rbbtnUploadExcelFile;
        private System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.TextBox txtComments;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radWithout;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label9;
    }
}
