/*
 * Lets a user build and store the list of transactions attached to a non-bulk template, either
 * typed in one at a time or read from an Excel sheet. Picking a template loads its saved
 * TemplateData rows into the grid. Add Transaction appends a grid row or, in Update mode, rewrites
 * one, and Save Template writes every grid row back with an update-or-insert per row. The bank and
 * branch combo boxes are bound to the Banks and Branches tables, and choosing a bank reloads the
 * branch list. The grid is the working copy shared by all handlers, while indexRow and the Add
 * button's caption track which row is being edited. Apostrophes in names are stored as "&#39" and
 * turned back into apostrophes for display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;

namespace FENNETIX
{
    public partial class frmTemplateTransactions : Form
    {
        #region Constructor
        public frmTemplateTransactions()
        {
            // Builds the controls and wires their events; all data loading happens later in the
            // Load handler.
            InitializeComponent();
        }

        #endregion Constructor

        #region Define Variables
        /// <summary>
        /// Index of the grid row being edited while btnAdd reads "Update", set by a plain cell
        /// click. Outside Update mode it is set to row count plus one after adds and rebuilds, and
        /// btnAdd_Click's duplicate check does not use it then. Example: after adding to a grid of
        /// 3 rows, the new row gets ID 4 and indexRow becomes 5.
        /// </summary>
        int indexRow;
        #endregion Define Variables

        #region Form-Events
        /// <summary>
        /// Order matters here. The bank list must be bound before LoadBankCode and LoadBranch read
        /// its SelectedValue, and SetGridView must create the twelve columns before GetData adds
        /// rows. GetData returns at once on this first call because no template item is selected
        /// yet (index -1).
        /// </summary>
        private void frmTemplateTransactions_Load(object sender, EventArgs e)
        {
            try
            {
                LoadTempID();
                LoadBank();
                LoadBankCode();
                LoadBranch();
                SetGridView();
                GetData();

                checkBox1.Checked = false;
                groupBox1.Enabled = false;

                cboxTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
                cboxBank.DropDownStyle = ComboBoxStyle.DropDownList;
                cboxBranch.DropDownStyle = ComboBoxStyle.DropDownList;

                // Moving from -1 to the placeholder fires cboxTempl_SelectedIndexChanged, which
                // clears and disables the inputs; DisableFeilds then runs once more.
                cboxTemplates.SelectedIndex = 0;

                DisableFeilds();
            }
            catch (Exception ex)
            {
                // Reached when, for example, the template query throws before any item is added,
                // so setting SelectedIndex to 0 fails; the setup methods otherwise catch their own
                // errors.
                MessageBox.Show("Please add data for default values, and try again.", "FENNETIX [10216]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Puts the form in add mode for a chosen template: inputs are on, and the Excel upload is
        /// unticked with its group disabled until ticked. It also empties the grid, so callers that
        /// want saved rows must call GetData afterwards, as cboxTempl_SelectedIndexChanged does.
        /// </summary>
        private void EnableFeilds()
        {
            try
            {
                txtRefNo.Enabled = true;
                txtPayee.Enabled = true;
                txtACNo.Enabled = true;
                cboxBank.Enabled = true;
                cboxBranch.Enabled = true;
                txtAmount.Enabled = true;
                txtParticulars.Enabled = true;

                checkBox1.Checked = false;
                checkBox1.Enabled = true;
                groupBox1.Enabled = false;

                btnAdd.Text = "Add Transaction";
                btnAdd.Enabled = true;
                btnSave.Enabled = true;
                btnClear.Enabled = true;

                dgvBBCodes.Rows.Clear();
                dgvBBCodes.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10217]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Locks the form for the no-template state and empties the grid. The file path and sheet
        /// number text are left as they are; disabling groupBox1 also disables the controls inside
        /// it.
        /// </summary>
        private void DisableFeilds()
        {
            try
            {
                txtRefNo.Enabled = false;
                txtPayee.Enabled = false;
                txtACNo.Enabled = false;
                cboxBank.Enabled = false;
                cboxBranch.Enabled = false;
                txtAmount.Enabled = false;

                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                groupBox1.Enabled = false;

                btnAdd.Text = "Add Transaction";
                btnAdd.Enabled = false;
                btnSave.Enabled = false;
                btnClear.Enabled = false;

                dgvBBCodes.Rows.Clear();
                dgvBBCodes.Enabled = false;
                btnSave.Enabled = false;

                txtParticulars.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10218]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion Form-Events

        #region Common-Functions

        /// <summary>
        /// Fills the template list with a placeholder at index 0 followed by the active non-bulk
        /// template names. A real template therefore always has index 1 or above, and every
        /// SelectedIndex &lt;= 0 check means none is chosen. When the query returns no rows, the
        /// only item is an empty string at index 0.
        /// </summary>
        private void LoadTempID()
        {
            try
            {
                String query = "SELECT *  FROM Templates Where TemplateStatus = 1 And TemplateType <> 'bulk'  ";
                DataTable dtSts = Common.SelectMultipleString(query);
                cboxTemplates.Items.Clear();
                cboxTemplates.Items.Add("");
                if (dtSts.Rows.Count > 0)
                {
                    cboxTemplates.Items.Clear();
                    cboxTemplates.Items.Add("---Select Template---");
                    for (int iCounter = 0; iCounter < dtSts.Rows.Count; iCounter++)
                    {
                        // Stored names carry "&#39" in place of apostrophes. Because the decoded
                        // form is shown here, later lookups must re-encode it, as GetData and
                        // btnSave_Click do.
                        cboxTemplates.Items.Add(dtSts.Rows[iCounter]["TemplName"].ToString().Replace("&#39", "'"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10219]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Binds the bank combo to a fresh two-column table built from the Banks rows, with names
        /// decoded. With no rows it only shows a warning and keeps any earlier binding.
        /// </summary>
        private void LoadBank()
        {
            try
            {
                String query = "SELECT BCode,BName  FROM Banks  ";
                DataTable dtStored = Common.SelectMultipleString(query);

                DataTable dtBank = new DataTable();
                dtBank.Columns.Add("BCode", typeof(string));
                dtBank.Columns.Add("BName", typeof(string));
                if (dtStored.Rows.Count > 0)
                {
                    for (int iIncCounter = 0; iIncCounter < dtStored.Rows.Count; iIncCounter++)
                    {
                        dtBank.Rows.Add(dtStored.Rows[iIncCounter]["BCode"].ToString(), dtStored.Rows[iIncCounter]["BName"].ToString().Replace("&#39", "'"));
                    }
                }
                if (dtBank.Rows.Count > 0)
                {
                    // Assigning DataSource before ValueMember lets SelectedIndexChanged fire while
                    // SelectedValue is still the bound DataRowView; cboxBank_SelectedIndexChanged
                    // returns early in that case.
                    cboxBank.DataSource = dtBank;
                    cboxBank.DisplayMember = "BName";
                    cboxBank.ValueMember = "BCode";
                }
                else
                {
                    MessageBox.Show("Bank Codes are not avilable, Please add and try again.", "FENNETIX [10220]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10221]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the branches of the bank currently selected in cboxBank, so it must run after
        /// LoadBank. Rows are ordered by BRID, which decides which branch is shown first. If the
        /// bank has no branches, the branch combo keeps its previous list.
        /// </summary>
        private void LoadBranch()
        {
            try
            {
                // Throws when no bank is bound (SelectedValue null); the catch below turns that
                // into message 10223.
                String strBank = cboxBank.SelectedValue.ToString();

                String query = "SELECT BRCode, BRName  FROM Branches Where BCode = '" + strBank + "' Order by BRID";
                DataTable dtStored = Common.SelectMultipleString(query);

                DataTable dtBranch = new DataTable();
                dtBranch.Columns.Add("BRCode", typeof(string));
                dtBranch.Columns.Add("BRName", typeof(string));
                if (dtStored.Rows.Count > 0)
                {
                    for (int iIncCounter = 0; iIncCounter < dtStored.Rows.Count; iIncCounter++)
                    {
                        dtBranch.Rows.Add(dtStored.Rows[iIncCounter]["BRCode"].ToString(), dtStored.Rows[iIncCounter]["BRName"].ToString().Replace("&#39", "'"));
                    }
                }

                if (dtBranch.Rows.Count > 0)
                {
                    cboxBranch.DataSource = dtBranch;
                    cboxBranch.DisplayMember = "BRName";
                    cboxBranch.ValueMember = "BRCode";
                }
                else
                {
                    MessageBox.Show("Branch codes are not avilable, Please add and try again. ", "FENNETIX [10222]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10223]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadBankCode()
        {
            try
            {
                String strBank = cboxBank.SelectedValue.ToString();
                txtBCode.Text = string.Empty;
                txtBCode.Text = strBank;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10224]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fetches the code of the branch with the given display name under the given bank and
        /// writes it to txtBRCode. The name is re-encoded with "&amp;#39" to match the stored form.
        /// When nothing matches, Rows[0] throws and message 10225 is shown.
        /// </summary>
        private void LoadBranchCode(String Branchname, String BCode)
        {
            try
            {
                DataTable dtBranchCode = Common.SelectMultipleString("SELECT BRCode FROM Branches Where BRName = '" + Branchname.Replace("'", "&#39") + "' AND BCode = '" + BCode + "' Order by BRID");

                txtBRCode.Text = string.Empty;
                txtBRCode.Text = dtBranchCode.Rows[0]["BRCode"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10225]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the bound branch code into the disabled code box on every selection change,
        /// including the changes caused while LoadBranch rebinds the list.
        /// </summary>
        private void cboxBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtBRCode.Text = string.Empty;
                string strBRCode = cboxBranch.SelectedValue.ToString();
                if ((!string.IsNullOrEmpty(strBRCode)))
                {
                    txtBRCode.Text = string.Empty;
                    txtBRCode.Text = strBRCode;
                }
                else
                {
                    txtBRCode.Text = string.Empty;
                    MessageBox.Show("Branch is reqiured.", "FENNETIX [10226]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10227]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Full reset for the current template: it clears the inputs, rebinds the bank and branch
        /// lists, rebuilds the grid columns and reloads saved rows with GetData, so unsaved grid
        /// rows are discarded. Save ends up enabled only if the reloaded grid has rows, because
        /// SetButtonDefault runs last and overrides the earlier btnSave.Enabled = true lines.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                txtRefNo.Text = string.Empty;
                txtPayee.Text = string.Empty;
                txtACNo.Text = string.Empty;
                LoadBank();
                LoadBankCode();
                LoadBranch();
                txtAmount.Text = string.Empty;
                txtParticulars.Text = string.Empty;
                // SetGridView clears all columns, which also drops every row, before GetData fills
                // the grid again.
                SetGridView();
                GetData();
                btnAdd.Text = "Add Transaction";
                btnSave.Enabled = true;

                txtfilepath.Text = string.Empty;
                txtSheetNo.Text = string.Empty;
                btnSave.Enabled = true;

                checkBox1.Enabled = true;
                checkBox1.Checked = false;
                txtfilepath.Text = string.Empty;
                txtSheetNo.Text = string.Empty;
                groupBox1.Enabled = false;
                SetButtonDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10228]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Resets only the entry inputs and the Excel options after a row is added or deleted, and
        /// leaves the grid untouched. Because the grid is kept, SetButtonDefault at the end leaves
        /// Save on whenever rows remain.
        /// </summary>
        private void ClearHdrFields()
        {
            try
            {
                txtRefNo.Text = string.Empty;
                txtPayee.Text = string.Empty;
                txtACNo.Text = string.Empty;
                LoadBank();
                LoadBankCode();
                LoadBranch();
                txtAmount.Text = string.Empty;
                txtParticulars.Text = string.Empty;

                checkBox1.Enabled = true;
                checkBox1.Checked = false;
                btnSave.Enabled = true;

                txtfilepath.Text = string.Empty;
                txtSheetNo.Text = string.Empty;
                groupBox1.Enabled = false;
                SetButtonDefault();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10229]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the TemplateData rows of the selected template, ordered
        /// by TemplDataID. It returns without touching the grid when the placeholder (index 0) or
        /// nothing (index -1) is selected. The stored TemplDataID goes into the ID column, so
        /// loaded rows show their database IDs rather than their positions.
        /// </summary>
        private void GetData()
        {
            try
            {
                string strFilCondition = string.Empty;
                if (cboxTemplates.SelectedIndex <= 0)
                {
                    return;
                }
                // Template names are looked up in their stored form, so an apostrophe in the
                // displayed name is turned back into "&#39" first.
                strFilCondition = " = " + Common.SelectSingleString("Select TemplID from Templates Where TemplName = '" + cboxTemplates.Text.Replace("'", "&#39") + "'");

                dgvBBCodes.Rows.Clear();

                DataTable dt = Common.SelectMultipleString("SELECT * FROM TemplateData Where TemplID " + strFilCondition + "  ORDER BY TemplDataID");
                
                if (dt.Rows.Count > 0) 
                {
                    dgvBBCodes.Rows.Clear();
                    for (int a = 0; a < dt.Rows.Count; a++)
                    {
                        String TemplID = dt.Rows[a]["TemplID"].ToString();
                        String TemplateName = Common.SelectSingleString("Select TemplName from Templates Where TemplID = " + TemplID);
                        // The values follow SetGridView's column order: ID, template, Ref No,
                        // payee, account, bank code, bank name, branch code, branch name, amount,
                        // particulars, and the Delete button text.
                        dgvBBCodes.Rows.Add(dt.Rows[a]["TemplDataID"].ToString(), TemplateName.Replace("&#39","'"), dt.Rows[a]["RefNo"].ToString(), dt.Rows[a]["PayeeName"].ToString().Replace("&#39","'"), dt.Rows[a]["AccNo"].ToString(), dt.Rows[a]["BCode"].ToString(), dt.Rows[a]["B_Name"].ToString().Replace("&#39","'"), dt.Rows[a]["BRCode"].ToString(), dt.Rows[a]["BR_Name"].ToString().Replace("&#39", "'"), dt.Rows[a]["Amount"].ToString(), dt.Rows[a]["Paticulars"].ToString().Replace("&#39", "'"), "Delete");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10230]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// When a real bank code is selected, it shows the code, reloads that bank's branches, then
        /// looks up the code of whichever branch is now shown. LoadBranch must run first so that
        /// cboxBranch.Text names a branch of the new bank.
        /// </summary>
        private void cboxBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strBCode = cboxBank.SelectedValue.ToString();
                // While DataSource is assigned before ValueMember, SelectedValue is the bound
                // DataRowView itself, whose ToString gives this type name; returning here skips
                // that half-bound state.
                if (strBCode == "System.Data.DataRowView")
                {
                    return;
                }
                else if ((!string.IsNullOrEmpty(strBCode)))
                {
                    txtBCode.Text = string.Empty;
                    txtBCode.Text = strBCode;

                    LoadBranch();
                    LoadBranchCode(cboxBranch.Text, strBCode);
                }
                else
                {
                    txtBCode.Text = string.Empty;
                    MessageBox.Show("Bank is reqiured.", "FENNETIX [10231]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10232]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes every grid row to TemplateData, keyed by the row's ID together with the
        /// template's ID: an existing key is updated in place and a new one is inserted. Afterwards
        /// ClearFields reloads the grid from the database. An empty grid only produces a reminder.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvBBCodes.Rows.Count > 0)
                {
                    for (int iLop = 0; iLop < dgvBBCodes.Rows.Count; iLop++)
                    {
                        // The ID cell must hold an integer. For rows added in this session it is
                        // the count-based number set by btnAdd_Click, such as 4 for a row added to
                        // a three-row grid.
                        int i_templDataID = Int32.Parse(dgvBBCodes.Rows[iLop].Cells["ID"].Value.ToString());
                        // Re-encodes the displayed template name so that it matches the stored
                        // TemplName.
                        string strTemplName = dgvBBCodes.Rows[iLop].Cells["TemplName"].Value.ToString().Replace("'", "&#39");
                        string strTemplID = Common.SelectSingleString("Select TemplID from Templates Where TemplName = '" + strTemplName + "'");
                        if (Common.SelectMultipleString("Select * from TemplateData Where TemplDataID = " + i_templDataID.ToString() + " And TemplID = " + strTemplID + " ").Rows.Count > 0)
                        {
                            // Name fields (payee, bank name, branch name, particulars) store
                            // apostrophes as "&#39", while codes, Ref No and amount have them
                            // doubled inside the SQL literal. GetData decodes only the name
                            // fields.
                            Common.ExecuteStatement("Update TemplateData SET TemplDataID = " + i_templDataID.ToString() + ", TemplID = " + Int32.Parse(strTemplID).ToString() + ", RefNo = '" + dgvBBCodes.Rows[iLop].Cells["RefNo"].Value.ToString().Replace("'", "''") + "', PayeeName = '" + dgvBBCodes.Rows[iLop].Cells["PayerName"].Value.ToString().Replace("'", "&#39") + "',AccNo = '" + dgvBBCodes.Rows[iLop].Cells["AccNo"].Value.ToString().Replace("'", "''") + "',BRCode ='" + dgvBBCodes.Rows[iLop].Cells["BRCode"].Value.ToString().Replace("'", "''") + "',BR_Name ='" + dgvBBCodes.Rows[iLop].Cells["BR_Name"].Value.ToString().Replace("'", "&#39") + "',BCode='" + dgvBBCodes.Rows[iLop].Cells["BCode"].Value.ToString().Replace("'", "''") + "',B_Name='" + dgvBBCodes.Rows[iLop].Cells["B_Name"].Value.ToString().Replace("'", "&#39") + "',Amount ='" + dgvBBCodes.Rows[iLop].Cells["Amount"].Value.ToString().Replace("'", "''") + "', Paticulars ='" + dgvBBCodes.Rows[iLop].Cells["Paticulars"].Value.ToString().Replace("'", "&#39") + "' Where TemplDataID = " + i_templDataID.ToString() + " And TemplID = " + strTemplID);

                        }
                        else
                        {
                            Common.ExecuteStatement("INSERT INTO TemplateData (TemplDataID,TemplID, RefNo, PayeeName,AccNo,BRCode,BR_Name,BCode,B_Name,Amount,Paticulars) VALUES (" + i_templDataID.ToString() + "," + Int32.Parse(strTemplID).ToString() + ", '" + dgvBBCodes.Rows[iLop].Cells["RefNo"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["PayerName"].Value.ToString().Replace("'", "&#39") + "', '" + dgvBBCodes.Rows[iLop].Cells["AccNo"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["BRCode"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["BR_Name"].Value.ToString().Replace("'", "&#39") + "', '" + dgvBBCodes.Rows[iLop].Cells["BCode"].Value.ToString().Replace("'", "''") + "','" + dgvBBCodes.Rows[iLop].Cells["B_Name"].Value.ToString().Replace("'", "&#39") + "','" + dgvBBCodes.Rows[iLop].Cells["Amount"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["Paticulars"].Value.ToString().Replace("'", "&#39") + "');");
                        }
                    }
                    MessageBox.Show("Template transaction has been saved successfully.", "FENNETIX [10233]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // ClearFields rebuilds the grid from the database, so the grid then shows what
                    // was saved, in TemplDataID order.
                    ClearFields();
                }
                else
                {
                    MessageBox.Show("Please add transaction.", "FENNETIX [10234]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10235]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Save is enabled exactly when the grid holds at least one row.
        /// </summary>
        private void SetButtonDefault()
        {
            try
            {
                if (dgvBBCodes.Rows.Count > 0)
                {
                    btnSave.Enabled = true;
                }
                else
                {
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10236]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Recreates the twelve grid columns. btnSave_Click and SaveOldData read cells by these
        /// column Names, while btnAdd_Click, dgvBBCodes_CellClick and LoadFinalGrid read them by
        /// position (0 is ID, 2 is Ref No), so the AddRange order below must stay as it is.
        /// </summary>
        private void SetGridView()
        {
            try
            {
                dgvBBCodes.Columns.Clear();
                DataGridViewTextBoxColumn DCTemplateName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCRefNo = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCPayerName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCACNo = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCBankCode = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCBankName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCBranchCode = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCBranchName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCAmt = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCID = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn DCParticulars = new DataGridViewTextBoxColumn();
                DataGridViewButtonColumn DCDelete = new DataGridViewButtonColumn();

                DCTemplateName.HeaderText = "Template";
                DCTemplateName.Name = "TemplName";
                DCTemplateName.Width = 80;

                DCRefNo.HeaderText = "Ref No";
                DCRefNo.Name = "RefNo";
                DCRefNo.Width = 100;

                DCPayerName.HeaderText = "Payee Name";
                DCPayerName.Name = "PayerName";
                DCPayerName.Width = 130;

                DCACNo.HeaderText = "A/C No";
                DCACNo.Name = "AccNo";
                DCACNo.Width = 100;

                DCBankCode.HeaderText = "Bank Code";
                DCBankCode.Name = "BCode";
                DCBankCode.Width = 70;

                DCBankName.Name = "B_Name";
                DCBankName.HeaderText = "Bank Name";
                DCBankName.Width = 150;

                DCBranchCode.HeaderText = "Br.Code";
                DCBranchCode.Name = "BRCode";
                DCBranchCode.Width = 50;

                DCBranchName.Name = "BR_Name";
                DCBranchName.HeaderText = "Branch Name";
                DCBranchName.Width = 100;

                DCAmt.Name = "Amount";
                DCAmt.HeaderText = "Amount";
                DCAmt.Width = 80;

                DCID.Name = "ID";
                DCID.HeaderText = "ID";
                DCID.Width = 10;

                DCParticulars.Name = "Paticulars";
                DCParticulars.HeaderText = "Paticulars";
                DCParticulars.Width = 150;

                DCDelete.Name = "Delete";
                DCDelete.Text = "Delete";
                // Every row passes the literal "Delete" as this cell's value, and that value is
                // what the button shows.
                DCDelete.DataPropertyName = "Delete";
                DCDelete.Width = 70;

                dgvBBCodes.Columns.AddRange(new DataGridViewColumn[] { DCID, DCTemplateName, DCRefNo, DCPayerName, DCACNo, DCBankCode, DCBankName, DCBranchCode, DCBranchName, DCAmt, DCParticulars, DCDelete });

                // Sorting is turned off so row order stays the insertion order that the
                // count-based IDs and indexRow rely on.
                foreach (DataGridViewColumn Column in dgvBBCodes.Columns)
                    Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10237]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Either imports rows from an Excel sheet when the upload box is ticked, or adds or
        /// updates one row from the entry fields. Both paths refuse a Ref No already in the grid
        /// and change only the grid; nothing reaches the database until Save Template.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string strTemplName = cboxTemplates.Text.Replace("&#39", "'");
                if (checkBox1.Checked == true)
                {
                    // A template must be chosen; index 0 is the placeholder added by LoadTempID.
                    if (string.IsNullOrEmpty(strTemplName) || strTemplName == "---Select Template---" || cboxTemplates.SelectedIndex <= 0)
                    {
                        MessageBox.Show("Template is reqiured.", "FENNETIX [10238]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (string.IsNullOrEmpty(txtfilepath.Text))
                    {
                        MessageBox.Show("File is reqiured to upload.", "FENNETIX [10239]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtfilepath.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(txtSheetNo.Text))
                    {
                        MessageBox.Show("Sheet Number is Reqiured.", "FENNETIX [10240]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSheetNo.Focus();
                        return;
                    }
                    else if (Convert.ToInt32(txtSheetNo.Text.Trim()) <= 0)
                    {
                        MessageBox.Show("Sheet No should be greater than '0'.", "FENNETIX [10241]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSheetNo.Focus();
                        return;
                    }
                    string filepath = txtfilepath.Text;

                    // Jet is used for .xls files and ACE for .xlsx files. HDR is filled with "NO",
                    // so the first sheet row comes back as data under generic column names, and
                    // IMEX=1 makes the provider read mixed-type columns as text.
                    string ConString1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR={1};IMEX=1\"";
                    // For above excel 97-2003 version
                    string ConString2 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR={1};IMEX=1\"";
                    // for above excel 2007 version
                    string Extension = Path.GetExtension(filepath).ToLowerInvariant();
                    string head = "NO";
                    string ConStr = string.Empty;
                    // Any other extension leaves ConStr empty; Open then throws and the outer
                    // catch shows message 10256. btnFileBrowse_Click only admits the two handled
                    // extensions.
                    switch (Extension)
                    {
                        case ".xls":  //Excel 97-03
                            ConStr = string.Format(ConString1, filepath, head);
                            break;
                        case ".xlsx":  //Excel 07 
                            ConStr = string.Format(ConString2, filepath, head);
                            break;
                    }
                    // get the sheetname
                    string sheetName;
                    using (OleDbConnection conn = new OleDbConnection(ConStr))
                    {
                        using (OleDbCommand comm = new OleDbCommand())
                        {
                            comm.Connection = conn;
                            conn.Open();
                            // Lists the workbook's tables. Worksheet names end in "$", or in "$'"
                            // when they are quoted because they contain spaces, and the filter
                            // below skips names with neither ending.
                            DataTable dtExcelSheet = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                            int sheetNo = Convert.ToInt32(txtSheetNo.Text);
                            try
                            {
                                // The sheet number is a one-based index into the filtered rows, in
                                // the order the schema returns them. Asking for sheet 3 when only
                                // two match throws IndexOutOfRangeException and gives message
                                // 10242.
                                sheetName = dtExcelSheet.Select("TABLE_NAME LIKE '*$' OR TABLE_NAME LIKE '*$'''")[sheetNo - 1]["TABLE_NAME"].ToString();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Invalid sheet number", "FENNETIX [10242]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            conn.Close();
                        }
                    }

                    DataTable dtExcelData = new DataTable();

                    using (OleDbConnection conn = new OleDbConnection(ConStr))
                    {
                        using (OleDbCommand comm = new OleDbCommand())
                        {
                            using (OleDbDataAdapter da = new OleDbDataAdapter())
                            {
                                // The bracketed sheet name serves as the table, so the sheet's
                                // whole used range is read into dtExcelData.
                                comm.CommandText = "SELECT * From [" + sheetName + "]";
                                comm.Connection = conn;
                                conn.Open();
                                da.SelectCommand = comm;
                                da.Fill(dtExcelData);
                                conn.Close();
                            }
                        }
                    }
                    string strRefNO = string.Empty;
                    string strPayeeName = string.Empty;
                    string strACNO = string.Empty;
                    string strBCODE = string.Empty;
                    string strBRCODE = string.Empty;
                    string strBName = string.Empty;
                    string strBRName = string.Empty;
                    // Starts at "0" and is reset to "0" below whenever a row's amount cell is
                    // blank.
                    string strUnitAmount = "0";
                    string strPaticulars = string.Empty;

                    int validRow = 0;
                    if (dtExcelData.Rows.Count > 0)
                    {
                        if (cboxTemplates.SelectedIndex > 0)
                        {
                            // Every imported row carries the template shown in the combo, trimmed.
                            strTemplName = cboxTemplates.Text.Trim();
                        }
                        else
                        {
                            MessageBox.Show("Template is reqiured.", "FENNETIX [10243]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtfilepath.Text = string.Empty;
                            return;
                        }

                        // txtRowNo is disabled and holds 2, so with HDR=NO reading starts at table
                        // index 1 and the first sheet row is skipped as a heading. Rows whose
                        // first cell (Ref No) is blank are skipped and not counted.
                        for (int i = (Convert.ToInt32(txtRowNo.Text) - 1); i < dtExcelData.Rows.Count; i++)
                        {
                            if (dtExcelData.Rows[i][0].ToString() != "")
                            {
                                try
                                {
                                    // The column layout is fixed: A is Ref No, B payee, C account,
                                    // D bank code, E branch code, F amount, G particulars. A sheet
                                    // with fewer than seven columns throws here and gives message
                                    // 10244.
                                    strRefNO = dtExcelData.Rows[i][0].ToString();
                                    strPayeeName = dtExcelData.Rows[i][1].ToString();
                                    strACNO = dtExcelData.Rows[i][2].ToString();
                                    strBCODE = dtExcelData.Rows[i][3].ToString();
                                    // The bank code must exist in Banks. The first unknown code
                                    // stops the import, but rows already added from this file stay
                                    // in the grid.
                                    strBName = Common.SelectSingleString("SELECT BName FROM Banks WHERE BCode IN('" + strBCODE.Replace("'", "''") + "')");
                                    if (string.IsNullOrEmpty(strBName))
                                    {
                                        MessageBox.Show(strBCODE + " not in master table, please add to database.", "FENNETIX [10402]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    strBRCODE = dtExcelData.Rows[i][4].ToString();
                                    // Branch codes are padded to three digits for the lookup only.
                                    // A cell read as "7" matches BRCode "007", yet the grid still
                                    // receives "7".
                                    string BranchCode = strBRCODE.PadLeft(3, '0');
                                    strBRName = Common.SelectSingleString("SELECT BRName FROM Branches WHERE BRCode IN('" + BranchCode.Replace("'", "''") + "') AND BCode IN('" + strBCODE.Trim().Replace("'", "''") + "')");
                                    if (string.IsNullOrEmpty(strBRName))
                                    {
                                        MessageBox.Show(strBRCODE + " not in master table, please add to database.", "FENNETIX [10403]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    strUnitAmount = dtExcelData.Rows[i][5].ToString();
                                    strPaticulars = dtExcelData.Rows[i][6].ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Check Excel file data", "FENNETIX [10244]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                // check ref no alredy exists if yes, stop process
                                foreach (System.Windows.Forms.DataGridViewRow row in dgvBBCodes.Rows)
                                {
                                    string rowRefNo = row.Cells[2].Value.ToString();
                                    if (strRefNO == rowRefNo)
                                    {
                                        MessageBox.Show("Added Ref. No Already exists, please check and upload again..!!", "FENNETIX [10245]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                if (String.IsNullOrEmpty(strUnitAmount))
                                {
                                    strUnitAmount = "0";
                                }

                                // Rows.Count is read before the row is added, so IDs continue from
                                // the current count: a grid with 5 rows gives the new row ID 6.
                                dgvBBCodes.Rows.Add(dgvBBCodes.Rows.Count + 1, strTemplName, strRefNO, strPayeeName, strACNO, strBCODE, strBName, strBRCODE, strBRName, strUnitAmount, strPaticulars, "Delete");
                                validRow = validRow + 1;
                                indexRow = dgvBBCodes.Rows.Count + 1;
                            }
                        }
                        // Resets the entry fields and Excel options once the sheet has been read;
                        // the grid keeps the imported rows.
                        ClearHdrFields();
                        btnAdd.Text = "Add Transaction";
                        btnSave.Enabled = true;
                    }
                    // validRow counts only the rows actually added. Zero means the table was
                    // empty, or every row from the start row on had a blank first cell.
                    if (validRow == 0)
                    {
                        MessageBox.Show("Not found any data in excel file.", "FENNETIX [10246]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtfilepath.Text = string.Empty;
                        return;
                    }
                }
                else
                {
                    // Manual entry: the checks run in order and stop at the first failure. Bank
                    // and branch names come from the combo text, and their codes come from the
                    // disabled code boxes filled by the selection handlers.
                    string strRefNo = txtRefNo.Text.Trim();
                    string strPayee = txtPayee.Text.Trim();
                    string strACNo = txtACNo.Text.Trim();
                    string strBank = cboxBank.Text;
                    string strBranch = cboxBranch.Text;
                    string strBRCode = txtBRCode.Text.Trim();
                    string strBCode = txtBCode.Text.Trim();
                    string strAmt = txtAmount.Text.Trim();
                    string strParti = txtParticulars.Text.Trim();

                    if (string.IsNullOrEmpty(strTemplName) || strTemplName == "---Select Template---" || cboxTemplates.SelectedIndex <= 0)
                    {
                        MessageBox.Show("Template is reqiured.", "FENNETIX [10247]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (string.IsNullOrEmpty(strRefNo))
                    {
                        MessageBox.Show("Ref number is reqiured.", "FENNETIX [10248]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtRefNo.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(strPayee))
                    {
                        MessageBox.Show("Payee name is reqiured.", "FENNETIX [10249]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPayee.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(strACNo))
                    {
                        MessageBox.Show("Account number is reqiured.", "FENNETIX [10250]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtACNo.Focus();
                        return;
                    }
                    else if (strACNo.Length < 12)
                    {
                        MessageBox.Show("A/C No should not be less than 12 digits.", "FENNETIX [10251]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtACNo.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(strBank))
                    {
                        MessageBox.Show("Bank is reqiured.", "FENNETIX [10252]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (string.IsNullOrEmpty(strBranch))
                    {
                        MessageBox.Show("Branch is reqiured.", "FENNETIX [10253]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (string.IsNullOrEmpty(strAmt))
                    {
                        strAmt = "0";
                    }

                    if (dgvBBCodes.Rows.Count > 0)
                    {
                        foreach (System.Windows.Forms.DataGridViewRow row in dgvBBCodes.Rows)
                        {
                            string rowRefNo = row.Cells[2].Value.ToString();
                            string rowID = row.Cells[0].Value.ToString();
                            // In add mode, any equal Ref No counts as a duplicate. In Update mode
                            // the row whose ID minus one equals indexRow is excused, so the edited
                            // row may keep its own Ref No. The comparison uses the untrimmed text
                            // box value.
                            if (txtRefNo.Text == rowRefNo && (btnAdd.Text != "Update" || indexRow != (Int32.Parse(rowID) - 1)))
                            {
                                MessageBox.Show("Added Ref. No Already exists, please check and upload again..!!", "FENNETIX [10255]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // Update mode is entered by clicking a non-button cell, which stores that
                        // row's index in indexRow.
                        if (btnAdd.Text == "Update")
                        {
                            // The edited row's ID is reset to its position plus one, for example 3
                            // for the row at index 2.
                            dgvBBCodes.Rows[indexRow].Cells[0].Value = indexRow + 1;
                            dgvBBCodes.Rows[indexRow].Cells[1].Value = strTemplName;
                            dgvBBCodes.Rows[indexRow].Cells[2].Value = strRefNo;
                            dgvBBCodes.Rows[indexRow].Cells[3].Value = strPayee;
                            dgvBBCodes.Rows[indexRow].Cells[4].Value = strACNo;
                            dgvBBCodes.Rows[indexRow].Cells[5].Value = strBCode;
                            dgvBBCodes.Rows[indexRow].Cells[6].Value = strBank;
                            dgvBBCodes.Rows[indexRow].Cells[7].Value = strBRCode;
                            dgvBBCodes.Rows[indexRow].Cells[8].Value = strBranch;
                            dgvBBCodes.Rows[indexRow].Cells[9].Value = strAmt;
                            dgvBBCodes.Rows[indexRow].Cells[10].Value = strParti;
                        }
                        else
                        {
                            dgvBBCodes.Rows.Add(dgvBBCodes.Rows.Count + 1, strTemplName, strRefNo, strPayee, strACNo, strBCode, strBank, strBRCode, strBranch, strAmt, strParti, "Delete");
                            indexRow = dgvBBCodes.Rows.Count + 1;
                        }
                    }
                    else
                    {
                        dgvBBCodes.Rows.Add(dgvBBCodes.Rows.Count + 1, strTemplName, strRefNo, strPayee, strACNo, strBCode, strBank, strBRCode, strBranch, strAmt, strParti, "Delete");
                        indexRow = dgvBBCodes.Rows.Count + 1;
                    }
                    // Leaves Update mode: the fields are cleared, the caption goes back to Add,
                    // and Save is enabled because the grid now has rows.
                    ClearHdrFields();
                    btnAdd.Text = "Add Transaction";
                    btnSave.Enabled = true;
                    checkBox1.Enabled = true;
                    SetButtonDefault();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10256]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A click in the Delete button column removes that row after confirmation. The row is also
        /// removed from TemplateData when a stored row with the same template and Ref No exists. A
        /// click on any other cell loads the row into the entry fields and switches Add to Update
        /// mode. Header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvBBCodes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (((System.Windows.Forms.DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                    {
                        int index = e.RowIndex;
                        DataGridViewRow row = dgvBBCodes.Rows[index];
                        string RefnoNo = Convert.ToString(row.Cells["RefNo"].Value).Replace("'", "''");
                        string templName = row.Cells["TemplName"].Value.ToString().Replace("'", "&#39");
                        string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName = '" + templName + "'");

                        // Stored rows are matched by template ID and Ref No rather than by the
                        // grid's ID column, which LoadFinalGrid renumbers.
                        if (Common.SelectMultipleString("Select * From TemplateData Where TemplID = " + TemplID + " And RefNo = '" + RefnoNo + "'").Rows.Count > 0)
                        {
                            DialogResult dres = MessageBox.Show("Are you sure, do you want to delete?", "FENNETIX [10257]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dres == DialogResult.Yes)
                            {
                                // Removes every stored row of this template that has this Ref No,
                                // before the grid row is dropped.
                                Common.ExecuteStatement("Delete From TemplateData Where  TemplID = " + TemplID + " And RefNo = '" + RefnoNo + "'");
                                dgvBBCodes.Rows.RemoveAt(index);
                                if (dgvBBCodes.Rows.Count > 0)
                                {
                                    // After a delete, LoadFinalGrid renumbers the remaining rows
                                    // 1..n and rewrites the stored ones in the database, so their
                                    // stored TemplDataIDs follow the new positions.
                                    LoadFinalGrid();
                                    ClearHdrFields();
                                }
                                else
                                {
                                    dgvBBCodes.Rows.Clear();
                                }
                            }
                            else if (dres == DialogResult.No)
                            {
                                return;
                            }

                        }
                        else
                        {
                            DialogResult dres = MessageBox.Show("Are you sure, do you want to delete?", "FENNETIX [10258]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dres == DialogResult.Yes)
                            {
                                dgvBBCodes.Rows.RemoveAt(index);
                                if (dgvBBCodes.Rows.Count > 0)
                                {
                                    // The same renumbering runs after an unsaved row is dropped;
                                    // any stored rows still in the grid are rewritten with their
                                    // new IDs too.
                                    LoadFinalGrid();
                                    ClearHdrFields();
                                }
                                else
                                {
                                    dgvBBCodes.Rows.Clear();
                                }

                            }
                            else if (dres == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        int index = e.RowIndex;
                        dgvBBCodes.Rows[index].Selected = true;

                        string templName = dgvBBCodes.Rows[e.RowIndex].Cells[1].Value.ToString();
                        // The template combo is a drop-down list, so setting its Text selects the
                        // item with the matching decoded name.
                        cboxTemplates.Text = templName.Replace("&#39", "'");

                        txtRefNo.Text = string.Empty;
                        txtRefNo.Text = dgvBBCodes.Rows[e.RowIndex].Cells[2].Value.ToString();
                        txtPayee.Text = string.Empty;
                        txtPayee.Text = dgvBBCodes.Rows[e.RowIndex].Cells[3].Value.ToString().Replace("&#39", "'");
                        txtACNo.Text = string.Empty;
                        txtACNo.Text = dgvBBCodes.Rows[e.RowIndex].Cells[4].Value.ToString();
                        // The bank is set before the branch because changing the bank reloads the
                        // branch list. The code boxes are then overwritten from the grid so they
                        // show the row's own codes.
                        cboxBank.Text = dgvBBCodes.Rows[e.RowIndex].Cells[6].Value.ToString();//B_Name 
                        cboxBranch.Text = dgvBBCodes.Rows[e.RowIndex].Cells[8].Value.ToString();//BR_Name
                        txtBRCode.Text = string.Empty;
                        txtBRCode.Text = dgvBBCodes.Rows[e.RowIndex].Cells[7].Value.ToString();//BRCode
                        txtBCode.Text = string.Empty;
                        txtBCode.Text = dgvBBCodes.Rows[e.RowIndex].Cells[5].Value.ToString();//BCode
                        txtAmount.Text = string.Empty;
                        txtAmount.Text = dgvBBCodes.Rows[e.RowIndex].Cells[9].Value.ToString();
                        txtParticulars.Text = string.Empty;
                        txtParticulars.Text = dgvBBCodes.Rows[e.RowIndex].Cells[10].Value.ToString();

                        // The upload option is locked while editing, so Add can only update this
                        // row. Save stays off until the update is applied, when ClearHdrFields
                        // turns it back on.
                        checkBox1.Checked = false;
                        checkBox1.Enabled = false;
                        groupBox1.Enabled = false;

                        btnAdd.Text = "Update";
                        btnSave.Enabled = false;

                        // btnAdd_Click reads this in its Update branch and in its duplicate check.
                        indexRow = e.RowIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10259]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies every grid cell, as text, into a DataTable with columns named column0 to column11
        /// in grid order. A cell with a null value throws; the method then shows message 10260 and
        /// returns null.
        /// </summary>
        private DataTable GetDataTable()
        {
            try
            {
                DataTable tbl = new DataTable();
                for (int col = 0; col < dgvBBCodes.Columns.Count; col++)
                {
                    //Add Columns to DataTable
                    tbl.Columns.Add("column" + col.ToString());
                }
                foreach (DataGridViewRow dr in dgvBBCodes.Rows)
                {
                    DataRow row = tbl.NewRow();
                    for (int i = 0; i < dgvBBCodes.Columns.Count; i++)
                    {
                        row["column" + i.ToString()] = dr.Cells[i].Value.ToString();
                    }

                    tbl.Rows.Add(row);
                }
                return tbl;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10260]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// For each grid row already stored under its template and Ref No, deletes the stored row
        /// and inserts it again with the grid's current ID and values. Rows that were never saved
        /// are left for btnSave_Click.
        /// </summary>
        private void SaveOldData()
        {
            try
            {
                if (dgvBBCodes.Rows.Count > 0)
                {
                    for (int iLop = 0; iLop < dgvBBCodes.Rows.Count; iLop++)
                    {
                        string strTemplName = dgvBBCodes.Rows[iLop].Cells["TemplName"].Value.ToString().Replace("'", "&#39");
                        string strTemplID = Common.SelectSingleString("Select TemplID from Templates Where TemplName = '" + strTemplName + "'");

                        string RefNoa = dgvBBCodes.Rows[iLop].Cells["RefNo"].Value.ToString().Replace("'", "''");

                        if (Common.SelectMultipleString("Select * From TemplateData Where TemplID = " + strTemplID + " And RefNo = '" + RefNoa + "'").Rows.Count > 0)
                        {
                            Common.ExecuteStatement("Delete From TemplateData Where TemplID = '" + strTemplID + "' And RefNo = '" + RefNoa + "' ");
                            Common.ExecuteStatement("INSERT INTO TemplateData (TemplDataID,TemplID, RefNo, PayeeName,AccNo,BRCode,BR_Name,BCode,B_Name,Amount,Paticulars) VALUES (" + Int32.Parse(dgvBBCodes.Rows[iLop].Cells["ID"].Value.ToString()).ToString() + "," + Int32.Parse(strTemplID).ToString() + ", '" + dgvBBCodes.Rows[iLop].Cells["RefNo"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["PayerName"].Value.ToString().Replace("'", "&#39") + "', '" + dgvBBCodes.Rows[iLop].Cells["AccNo"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["BRCode"].Value.ToString().Replace("'", "''") + "', '" + dgvBBCodes.Rows[iLop].Cells["BR_Name"].Value.ToString().Replace("'", "&#39") + "', '" + dgvBBCodes.Rows[iLop].Cells["BCode"].Value.ToString().Replace("'", "''") + "','" + dgvBBCodes.Rows[iLop].Cells["B_Name"].Value.ToString().Replace("'", "&#39") + "','" + dgvBBCodes.Rows[iLop].Cells["Amount"].Value.ToString().Replace("'", "''") + "','" + dgvBBCodes.Rows[iLop].Cells["Paticulars"].Value.ToString().Replace("'", "&#39") + "');");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10261]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds the grid from a snapshot so the IDs become 1, 2, 3 ... in the current order;
        /// the old ID column (index 0) is dropped and the Delete text is written again. SaveOldData
        /// then pushes the new IDs for rows already in the database. Example: deleting the second
        /// of three rows gives the remaining rows IDs 1 and 2.
        /// </summary>
        private void LoadFinalGrid()
        {
            try
            {
                // The snapshot is needed because the grid is cleared before the rows are added
                // back.
                DataTable dtTmpData = GetDataTable();

                if (dtTmpData.Rows.Count > 0)
                {
                    dgvBBCodes.Rows.Clear();
                    for (int i = 0; i < dtTmpData.Rows.Count; i++)
                    {
                        dgvBBCodes.Rows.Add(dgvBBCodes.Rows.Count + 1, dtTmpData.Rows[i][1].ToString(), dtTmpData.Rows[i][2].ToString(), dtTmpData.Rows[i][3].ToString(), dtTmpData.Rows[i][4].ToString(), dtTmpData.Rows[i][5].ToString(), dtTmpData.Rows[i][6].ToString(), dtTmpData.Rows[i][7].ToString(), dtTmpData.Rows[i][8].ToString(), dtTmpData.Rows[i][9].ToString(), dtTmpData.Rows[i][10].ToString(), "Delete");
                    }
                    // Points past the last row (row count plus one), as after any add outside
                    // Update mode.
                    indexRow = dgvBBCodes.Rows.Count + 1;
                    SaveOldData();
                }
                else
                {
                    dgvBBCodes.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10262]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Clears the inputs and Excel options like ClearHdrFields, then selects the placeholder
        /// template. If a template was selected, that change runs cboxTempl_SelectedIndexChanged,
        /// which empties and disables the form; if the placeholder was already selected, no change
        /// event fires and the grid stays.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtRefNo.Text = string.Empty;
                txtPayee.Text = string.Empty;
                txtACNo.Text = string.Empty;
                LoadBank();
                LoadBankCode();
                LoadBranch();
                txtAmount.Text = string.Empty;
                txtParticulars.Text = string.Empty;
                btnAdd.Text = "Add Transaction";
                btnSave.Enabled = true;

                txtfilepath.Text = string.Empty;
                txtSheetNo.Text = string.Empty;
                btnSave.Enabled = true;

                checkBox1.Enabled = true;
                checkBox1.Checked = false;
                txtfilepath.Text = string.Empty;
                txtSheetNo.Text = string.Empty;
                groupBox1.Enabled = false;
                // SetButtonDefault overrides the two earlier btnSave.Enabled assignments, based on
                // whether any rows remain.
                SetButtonDefault();
                cboxTemplates.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10263]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A real template enables input, clears the grid and loads that template's saved rows. The
        /// placeholder resets everything and disables input. Unsaved grid rows are discarded either
        /// way.
        /// </summary>
        private void cboxTempl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboxTemplates.SelectedIndex > 0)
                {
                    EnableFeilds();
                    GetData();
                    SetButtonDefault();
                }
                else
                {
                    ClearFields();
                    DisableFeilds();
                    dgvBBCodes.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10264]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Allows digits, one decimal point and backspace, requires the first character to be a
        /// digit, and refuses further keys once two digits follow the point. The checks look at the
        /// whole current text, not at the caret position. Example: with "12.34" in the box, typing
        /// 5 is refused but backspace still works.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                // A second point is refused when the text already contains one.
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf(e.KeyChar) != -1)
                {
                    e.Handled = true;
                }
                // An empty box refuses a leading point, so ".5" cannot be typed, only "0.5".
                if (string.IsNullOrEmpty(txtAmount.Text))
                {
                    if (e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        if (e.KeyChar != (char)Keys.Back)
                        {
                            e.Handled = true;
                        }
                    }
                }
                // Splits on the point; a second piece of two or more characters means two decimals
                // are already present.
                ArrayList tmpPrice = new ArrayList(txtAmount.Text.Split('.'));
                if (tmpPrice.Count > 1)
                {
                    if (tmpPrice[1].ToString().Length > 1)
                    {
                        if (e.KeyChar != (char)Keys.Back)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10265]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lets the user pick a workbook and puts its path in the read-only path box, the only
        /// place in this form where txtfilepath gets a non-empty value. Only .xls and .xlsx files
        /// (in any letter case) are accepted, matching the two connection strings in btnAdd_Click.
        /// </summary>
        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string ExcelFilePath = string.Empty;
                string fileExtension = string.Empty;
                OpenFileDialog findFile = new OpenFileDialog();
                findFile.FileName = string.Empty;
                findFile.Filter = "Excel Files | *.xls;*.xlsx";

                if (findFile.ShowDialog() == DialogResult.OK)
                {
                    ExcelFilePath = findFile.FileName;
                    fileExtension = Path.GetExtension(ExcelFilePath).ToLowerInvariant();
                    // The dialog filter alone does not stop a typed file name with another
                    // extension, so the extension is checked again here.
                    if (fileExtension.CompareTo(".xls") == 0 || fileExtension.CompareTo(".xlsx") == 0)
                    {
                        try
                        {
                            txtfilepath.Text = ExcelFilePath;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Please contact system administrator", "FENNETIX [10266]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please choose .xls or .xlsx file only.", "FENNETIX [10267]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10268]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Ticking enables the file, start row and sheet group; unticking disables it but keeps its
        /// values.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBox1.Checked == true)
                {
                    groupBox1.Enabled = true;
                }
                else
                {
                    groupBox1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10269]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Keypress Events
        /// <summary>
        /// Digits and control keys only; the box is disabled in the designer and keeps its value 2.
        /// </summary>
        private void txtRowNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Digits and control keys only. With MaxLength 2 the sheet number runs from 0 to 99, and
        /// btnAdd_Click rejects 0.
        /// </summary>
        private void txtSheetNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Digits and control keys only. Together with MaxLength 12, this leaves btnAdd_Click's
        /// length check requiring exactly 12 digits.
        /// </summary>
        private void txtACNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Allows letters, whitespace, backspace and the apostrophe; apostrophes in payee names are
        /// later stored as "&amp;#39".
        /// </summary>
        private void txtPayee_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                Regex containsABadCharacter = new Regex("[^a-zA-Z\\s]");
                if (containsABadCharacter.IsMatch(e.KeyChar.ToString()) && e.KeyChar != (char)Keys.Back && e.KeyChar != '\'')
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10270]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Blocks the apostrophe in Ref No; every other character is allowed.
        /// </summary>
        private void txtRefNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\'')
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10271]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
