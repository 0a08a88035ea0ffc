/*
 * Lets the user browse bank and branch codes joined from the Banks and Branches tables, and narrow
 * them by a bank name and a branch-name prefix. On load, the grid columns are built, every joined
 * row is listed, the bank combo box is filled, and resetting the combo box starts a fresh search.
 * Each filter change rebuilds a SQL string in LoadBBList_Search, runs it through
 * Common.SelectMultipleString and refills the grid and record count. Apostrophes are stored as
 * "&#39" in names, so filters encode them and grid cells decode them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FENNETIX
{
    public class frmViewBBCodes : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label label6;
        /// <summary>
        /// Read-only grid whose four columns are created in code by SetGridView; the lookups by
        /// column name elsewhere depend on the names set there.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBBCodes;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtBranchName;
        private System.Windows.Forms.Label lblRecCount;
        /// <summary>
        /// Drop-down list whose item 0 is the placeholder added by LoadBanks; index 0 means no bank
        /// filter.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxBanks;
        private System.Windows.Forms.GroupBox groupBox1;

        public frmViewBBCodes()
        {
            InitializeComponent();
        }

        #region Subs
        /// <summary>
        /// Order matters: columns must exist before rows are added and alignments are looked up by
        /// name, and ClearFields needs the placeholder item that LoadBanks inserts.
        /// </summary>
        private void frmViewBBCodes_Load(object sender, EventArgs e)
        {
            try
            {
                SetGridView();
                LoadBankBranchList();
                LoadBanks();
                ClearFields();
            }
            catch (Exception)
            {
                // The exception detail is not shown; the number in the caption identifies which
                // handler caught the failure.
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10364]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ClearFields()
        {
            try
            {
                // On first load this changes the index from -1 and so raises
                // cboxBanks_SelectedIndexChanged, which reruns the unfiltered search. If LoadBanks
                // failed before adding the placeholder, this throws and the catch below reports
                // 10365.
                cboxBanks.SelectedIndex = 0;
                txtBranchName.Text = string.Empty;

                cboxBanks.Focus();
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10365]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SetGridView()
        {
            try
            {
                // Clearing first lets this run again without duplicating columns.
                dgvBBCodes.Columns.Clear();
                DataGridViewTextBoxColumn BRCode = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn BRName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn BCode = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn BName = new DataGridViewTextBoxColumn();

                BRCode.HeaderText = "Branch Code";
                BRCode.Name = "BRCode";
                BRCode.Width = 100;

                BRName.HeaderText = "Branch Name";
                BRName.Name = "BRName";
                BRName.Width = 200;

                BCode.HeaderText = "Bank Code";
                BCode.Name = "BCode";
                BCode.Width = 100;

                BName.HeaderText = "Bank Name";
                BName.Name = "BName";
                BName.Width = 200;

                dgvBBCodes.Columns.AddRange(new DataGridViewColumn[] { BRCode, BRName, BCode, BName });

                // Header clicks do not re-sort rows, although the designer still lets users drag
                // columns into a new order.
                foreach (DataGridViewColumn c in dgvBBCodes.Columns)
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10366]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadBankBranchList()
        {
            try
            {
                // Both tables have a BCode column, so the bank code is read below through the
                // qualified name "tbl1.BCode".
                DataTable tbl = Common.SelectMultipleString("SELECT tbl1.*,tbl2.* FROM Banks tbl1 INNER JOIN Branches tbl2 ON tbl1.BCode = tbl2.BCode");
                // When the query returns no rows, the grid is left as it was rather than cleared.
                if (tbl.Rows.Count > 0)
                {
                    dgvBBCodes.Rows.Clear();
                    for (int i = 0; i < tbl.Rows.Count; i++)
                        dgvBBCodes.Rows.Add(tbl.Rows[i]["BRCode"].ToString(), tbl.Rows[i]["BRName"].ToString().Replace("&#39","'"),
                            tbl.Rows[i]["tbl1.BCode"].ToString(), tbl.Rows[i]["BName"].ToString().Replace("&#39", "'"));
                }

                dgvBBCodes.Columns["BRCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvBBCodes.Columns["BCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Because AllowUserToAddRows is false in the designer, Rows.Count holds only data
                // rows; for example, 12 joined rows give "12 Records Found".
                lblRecCount.Text = dgvBBCodes.Rows.Count.ToString() + " Records Found";
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10367]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadBanks()
        {
            try
            {
                // The query runs before the list is cleared, so a failure here leaves the previous
                // items in place.
                DataTable tbl = Common.SelectMultipleString("SELECT BName FROM Banks ORDER BY BName");

                cboxBanks.Items.Clear();
                // The placeholder stays at index 0, so SelectedIndex > 0 always means a real bank.
                cboxBanks.Items.Add("---- Select Bank ----");
                if (tbl.Rows.Count > 0)
                {
                    for (int i = 0; i < tbl.Rows.Count; i++)
                        cboxBanks.Items.Add(tbl.Rows[i][0].ToString().Replace("&#39", "'"));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10368]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cboxBanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If the box held text, clearing it raises txtBranchName_TextChanged, which
                // searches once, and the call below then searches again with the same filters.
                txtBranchName.Text = string.Empty;
                txtBranchName.Focus();
                LoadBBList_Search(cboxBanks.Text.Trim(), txtBranchName.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10369]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadBBList_Search(string BankName, string BranchName)
        {
            try
            {
                // The base condition excludes banks with an empty code and gives the optional
                // filters a WHERE clause to append AND conditions to.
                string qryString = "SELECT tbl1.*,tbl2.* FROM Banks tbl1 INNER JOIN Branches tbl2 ON tbl1.BCode = tbl2.BCode WHERE tbl1.BCode <> ''";
                // The placeholder text is never used as a filter. For example, bank "Union" with
                // branch "Ma" appends "AND tbl1.BName LIKE 'Union%' AND tbl2.BRName LIKE 'Ma%'", a
                // prefix match on both names. An apostrophe is rewritten to the stored form, so
                // "Bank's" becomes 'Bank&#39s%'.
                if ((cboxBanks.SelectedIndex > 0) && (!String.IsNullOrEmpty(BankName)))
                    qryString += " AND tbl1.BName LIKE '" + BankName.Replace("'", "&#39") + "%'";
                
                if (!String.IsNullOrEmpty(BranchName))
                    qryString += " AND tbl2.BRName LIKE '" + BranchName.Replace("'", "&#39") + "%'";

                DataTable tbl = Common.SelectMultipleString(qryString);
                // Unlike LoadBankBranchList, this clears the grid even when nothing matches, so an
                // empty result shows "0 Records Found".
                dgvBBCodes.Rows.Clear();
                if (tbl.Rows.Count > 0)
                {
                    for (int i = 0; i < tbl.Rows.Count; i++)
                        dgvBBCodes.Rows.Add(tbl.Rows[i]["BRCode"].ToString(), tbl.Rows[i]["BRName"].ToString().Replace("&#39", "'"),
                            tbl.Rows[i]["tbl1.BCode"].ToString(), tbl.Rows[i]["BName"].ToString().Replace("&#39", "'"));
                }

                dgvBBCodes.Columns["BRCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvBBCodes.Columns["BCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                lblRecCount.Text = dgvBBCodes.Rows.Count.ToString() + " Records Found";
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10370]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the placeholder, so both a real bank and a non-blank branch name are
                // required before searching.
                if (cboxBanks.SelectedIndex == 0)
                {
                    MessageBox.Show("Bank name is required.", "FENNETIX [10371]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (String.IsNullOrEmpty(txtBranchName.Text.Trim()))
                {
                    MessageBox.Show("Branch name is required.", "FENNETIX [10372]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtBranchName.Focus();
                    return;
                }

                LoadBBList_Search(cboxBanks.Text.Trim(), txtBranchName.Text.Trim());
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10373]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region .KeyPress/.TextChange

        private void txtBranchName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every edit, including the programmatic clears. The apostrophe is already
                // encoded here, so the replace inside LoadBBList_Search finds none left to change.
                LoadBBList_Search(cboxBanks.Text.Trim(), txtBranchName.Text.Trim().Replace("'", "&#39"));
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10374]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // key press events
        private void txtBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The pattern matches any character that is not an ASCII letter or whitespace.
                // Such keys are swallowed unless they are Backspace or an apostrophe, so "7" or
                // "-" is rejected while "a", a space and "'" pass through.
                Regex r = new Regex("[^a-zA-Z\\s]");
                if (r.IsMatch(e.KeyChar.ToString()) && e.KeyChar != (char)Keys.Back && e.KeyChar != '\'') e.Handled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10375]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion


        #region Windows Form Designer Generated Code

        /// <summary>
        /// Releases the designer-created components, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks up the Load, SelectedIndexChanged, TextChanged and
        /// KeyPress handlers; txtBranchName is capped at 15 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewBBCodes));
            this.label6 = new System.Windows.Forms.Label();
            this.dgvBBCodes = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBranchName = new System.Windows.Forms.TextBox();
            this.lblRecCount = new System.Windows.Forms.Label();
            this.cboxBanks = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBBCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 260;
            this.label6.Text = "Bank Name :";
            // 
            // dgvBBCodes
            // 
            this.dgvBBCodes.AllowUserToAddRows = false;
            this.dgvBBCodes.AllowUserToOrderColumns = true;
            this.dgvBBCodes.AllowUserToResizeColumns = false;
            this.dgvBBCodes.AllowUserToResizeRows = false;
            this.dgvBBCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBBCodes.Location = new System.Drawing.Point(14, 56);
            this.dgvBBCodes.Name = "dgvBBCodes";
            this.dgvBBCodes.ReadOnly = true;
            this.dgvBBCodes.RowHeadersVisible = false;
            this.dgvBBCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvBBCodes.Size = new System.Drawing.Size(631, 364);
            this.dgvBBCodes.TabIndex = 258;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(324, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 262;
            this.label1.Text = "Branch Name :";
            // 
            // txtBranchName
            // 
            this.txtBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBranchName.Location = new System.Drawing.Point(403, 17);
            this.txtBranchName.MaxLength = 15;
            this.txtBranchName.Name = "txtBranchName";
            this.txtBranchName.Size = new System.Drawing.Size(169, 20);
            this.txtBranchName.TabIndex = 1;
            this.txtBranchName.TextChanged += new System.EventHandler(this.txtBranchName_TextChanged);
            this.txtBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBranchName_KeyPress);
            // 
            // lblRecCount
            // 
            this.lblRecCount.AutoSize = true;
            this.lblRecCount.Location = new System.Drawing.Point(11, 423);
            this.lblRecCount.Name = "lblRecCount";
            this.lblRecCount.Size = new System.Drawing.Size(59, 13);
            this.lblRecCount.TabIndex = 263;
            this.lblRecCount.Text = "lblreccount";
            // 
            // cboxBanks
            // 
            this.cboxBanks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxBanks.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboxBanks.FormattingEnabled = true;
            this.cboxBanks.Location = new System.Drawing.Point(94, 17);
            this.cboxBanks.Name = "cboxBanks";
            this.cboxBanks.Size = new System.Drawing.Size(224, 21);
            this.cboxBanks.TabIndex = 264;
            this.cboxBanks.SelectedIndexChanged += new System.EventHandler(this.cboxBanks_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(14, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(631, 49);
            this.groupBox1.TabIndex = 265;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Filters";
            // 
            // frmViewBBCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(657, 446);
            this.Controls.Add(this.cboxBanks);
            this.Controls.Add(this.lblRecCount);
            this.Controls.Add(this.txtBranchName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvBBCodes);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmViewBBCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "View Bank/Branch Codes";
            this.Load += new System.EventHandler(this.frmViewBBCodes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBBCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    #endregion
}
