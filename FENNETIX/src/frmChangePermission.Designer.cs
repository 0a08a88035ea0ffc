namespace FENNETIX
{
    partial class frmChangePermission : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button btnLeftAllPerm;
		internal System.Windows.Forms.Button btnRightAllPerm;
		internal System.Windows.Forms.ListBox lstassignpermissions;
		internal System.Windows.Forms.ListBox lstallpermissions;
		internal System.Windows.Forms.Button btnUserLeftPerm;
		internal System.Windows.Forms.Button btnUserRightPerm;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.Label Label23;
		private System.Windows.Forms.ComboBox cboxUserLvl;
		internal System.Windows.Forms.Label label2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangePermission));
			this.btnLeftAllPerm = new System.Windows.Forms.Button();
			this.btnRightAllPerm = new System.Windows.Forms.Button();
			this.lstassignpermissions = new System.Windows.Forms.ListBox();
			this.lstallpermissions = new System.Windows.Forms.ListBox();
			this.btnUserLeftPerm = new System.Windows.Forms.Button();
			this.btnUserRightPerm = new System.Windows.Forms.Button();
			this.Label15 = new System.Windows.Forms.Label();
			this.Label23 = new System.Windows.Forms.Label();
			this.cboxUserLvl = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// btnLeftAllPerm
			//
			this.btnLeftAllPerm.BackColor = System.Drawing.SystemColors.Window;
			this.btnLeftAllPerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLeftAllPerm.Location = new System.Drawing.Point(237, 208);
			this.btnLeftAllPerm.Name = "btnLeftAllPerm";
			this.btnLeftAllPerm.Size = new System.Drawing.Size(38, 23);
			this.btnLeftAllPerm.TabIndex = 233;
			this.btnLeftAllPerm.TabStop = false;
			this.btnLeftAllPerm.Text = "<<";
			this.btnLeftAllPerm.UseVisualStyleBackColor = false;
			this.btnLeftAllPerm.Click += new System.EventHandler(this.btnLeftAllPerm_Click);
			//
			// btnRightAllPerm
			//
			this.btnRightAllPerm.BackColor = System.Drawing.SystemColors.Window;
			this.btnRightAllPerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRightAllPerm.Location = new System.Drawing.Point(237, 121);
			this.btnRightAllPerm.Name = "btnRightAllPerm";
			this.btnRightAllPerm.Size = new System.Drawing.Size(38, 23);
			this.btnRightAllPerm.TabIndex = 234;
			this.btnRightAllPerm.TabStop = false;
			this.btnRightAllPerm.Text = ">>";
			this.btnRightAllPerm.UseVisualStyleBackColor = false;
			this.btnRightAllPerm.Click += new System.EventHandler(this.btnRightAllPerm_Click);
			//
			// lstassignpermissions
			//
			this.lstassignpermissions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstassignpermissions.FormattingEnabled = true;
			this.lstassignpermissions.HorizontalScrollbar = true;
			this.lstassignpermissions.Location = new System.Drawing.Point(285, 76);
			this.lstassignpermissions.Name = "lstassignpermissions";
			this.lstassignpermissions.ScrollAlwaysVisible = true;
			this.lstassignpermissions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstassignpermissions.Size = new System.Drawing.Size(208, 199);
			this.lstassignpermissions.TabIndex = 236;
			this.lstassignpermissions.TabStop = false;
			this.lstassignpermissions.SelectedIndexChanged += new System.EventHandler(this.lstassignpermissions_SelectedIndexChanged);
			//
			// lstallpermissions
			//
			this.lstallpermissions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstallpermissions.FormattingEnabled = true;
			this.lstallpermissions.HorizontalScrollbar = true;
			this.lstallpermissions.Location = new System.Drawing.Point(21, 77);
			this.lstallpermissions.Name = "lstallpermissions";
			this.lstallpermissions.ScrollAlwaysVisible = true;
			this.lstallpermissions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstallpermissions.Size = new System.Drawing.Size(208, 199);
			this.lstallpermissions.TabIndex = 237;
			this.lstallpermissions.TabStop = false;
			this.lstallpermissions.SelectedIndexChanged += new System.EventHandler(this.lstallpermissions_SelectedIndexChanged);
			//
			// btnUserLeftPerm
			//
			this.btnUserLeftPerm.BackColor = System.Drawing.SystemColors.Window;
			this.btnUserLeftPerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUserLeftPerm.Location = new System.Drawing.Point(237, 179);
			this.btnUserLeftPerm.Name = "btnUserLeftPerm";
			this.btnUserLeftPerm.Size = new System.Drawing.Size(38, 23);
			this.btnUserLeftPerm.TabIndex = 232;
			this.btnUserLeftPerm.TabStop = false;
			this.btnUserLeftPerm.Text = "<";
			this.btnUserLeftPerm.UseVisualStyleBackColor = false;
			this.btnUserLeftPerm.Click += new System.EventHandler(this.btnUserLeftPerm_Click);
			//
			// btnUserRightPerm
			//
			this.btnUserRightPerm.BackColor = System.Drawing.SystemColors.Window;
			this.btnUserRightPerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUserRightPerm.Location = new System.Drawing.Point(237, 150);
			this.btnUserRightPerm.Name = "btnUserRightPerm";
			this.btnUserRightPerm.Size = new System.Drawing.Size(38, 23);
			this.btnUserRightPerm.TabIndex = 231;
			this.btnUserRightPerm.TabStop = false;
			this.btnUserRightPerm.Text = ">";
			this.btnUserRightPerm.UseVisualStyleBackColor = false;
			this.btnUserRightPerm.Click += new System.EventHandler(this.btnUserRightPerm_Click);
			//
			// Label15
			//
			this.Label15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Label15.AutoSize = true;
			this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label15.Location = new System.Drawing.Point(282, 61);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(111, 13);
			this.Label15.TabIndex = 239;
			this.Label15.Text = "Assigned Permissions:";
			//
			// Label23
			//
			this.Label23.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Label23.AutoSize = true;
			this.Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label23.Location = new System.Drawing.Point(18, 61);
			this.Label23.Name = "Label23";
			this.Label23.Size = new System.Drawing.Size(79, 13);
			this.Label23.TabIndex = 238;
			this.Label23.Text = "All Permissions:";
			//
			// cboxUserLvl
			//
			this.cboxUserLvl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxUserLvl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cboxUserLvl.FormattingEnabled = true;
			this.cboxUserLvl.Items.AddRange(new object[] {
				"---- Select User Level ----",
				"Operator",
				"Admin"});
			this.cboxUserLvl.Location = new System.Drawing.Point(88, 20);
			this.cboxUserLvl.Name = "cboxUserLvl";
			this.cboxUserLvl.Size = new System.Drawing.Size(211, 21);
			this.cboxUserLvl.TabIndex = 230;
			this.cboxUserLvl.SelectedIndexChanged += new System.EventHandler(this.cboxUserLvl_SelectedIndexChanged);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 235;
			this.label2.Text = "User Level :";
			//
			// frmChangePermission
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.ClientSize = new System.Drawing.Size(511, 297);
			this.Controls.Add(this.btnLeftAllPerm);
			this.Controls.Add(this.btnRightAllPerm);
			this.Controls.Add(this.lstassignpermissions);
			this.Controls.Add(this.lstallpermissions);
			this.Controls.Add(this.btnUserLeftPerm);
			this.Controls.Add(this.btnUserRightPerm);
			this.Controls.Add(this.Label15);
			this.Controls.Add(this.Label23);
			this.Controls.Add(this.cboxUserLvl);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(527, 336);
			this.MinimumSize = new System.Drawing.Size(527, 336);
			this.Name = "frmChangePermission";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Change Permission";
			this.Load += new System.EventHandler(this.frmChangePermission_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
