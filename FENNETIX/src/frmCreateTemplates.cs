/*
 * Adds templates to the Templates table and marks them for deletion, listing every template in a
 * grid. On load, the grid columns are built in code, rows are read through Common, and the entry
 * fields are reset with a proposed next ID. Adding inserts a row with status 0 once the stored
 * name is found to be unused. The grid's Delete button sets status 2 on an authorized row. Names
 * and remarks are stored with apostrophes as "&#39" and turned back when listed, so every lookup
 * by name applies the same replacement. Each handler catches any exception and shows a message
 * with its own number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmCreateTemplates : Form
    {
        public frmCreateTemplates()
        {
            // Creates and lays out the designer controls; the grid columns are added later by the
            // Load handler.
            InitializeComponent();
        }

        private void frmCreateTemplates_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: LoadTemplates adds row values by position and reads cells by the
                // column names that SetGridView creates, and ClearFields runs last to propose the
                // ID and focus the name box.
                SetGridView();
                LoadTemplates();
                ClearFields();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10063]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Resets the entry fields and proposes the next template ID as one more than the largest
        /// stored TemplID. For example, stored IDs 1, 2 and 5 give 6. The ID box is disabled in the
        /// designer, so this value is the one btnAdd_Click inserts.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                txtTemplID.Text = Common.SelectSingleInteger("SELECT (MAX(TemplID) + 1) FROM Templates").ToString();
                txtTemplateName.Text = string.Empty;
                txtRemarks.Text = string.Empty;
                chkTempType.Checked = false;
                txtTemplateName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10064]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebuilds the grid's six columns. Each column's Name is the key that LoadTemplates and
        /// dgvTemplates_CellClick use to read cells, and the column order must match the order of
        /// the values passed to Rows.Add.
        /// </summary>
        private void SetGridView()
        {
            try
            {
                dgvTemplates.Columns.Clear();
                DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn colTemplName = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn colRemarks = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn colType = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn colStatus = new DataGridViewTextBoxColumn();
                DataGridViewButtonColumn colButtonDelete = new DataGridViewButtonColumn();

                colID.HeaderText = "ID";
                colID.Name = "TemplID";
                colID.Width = 40;

                colTemplName.HeaderText = "Name";
                colTemplName.Name = "TemplName";
                colTemplName.Width = 150;

                colRemarks.HeaderText = "Remarks";
                colRemarks.Name = "Remarks";
                colRemarks.Width = 320;

                colType.HeaderText = "Type";
                colType.Name = "TemplateType";
                colType.Width = 70;

                colStatus.HeaderText = "Status";
                colStatus.Name = "TemplateStatus";
                colStatus.Width = 120;

                // Button cells show the value supplied per row, and LoadTemplates passes "Delete"
                // as the last value of every row.
                colButtonDelete.Name = "Delete";
                colButtonDelete.Text = "Delete";
                colButtonDelete.DataPropertyName = "Delete";
                colButtonDelete.Width = 70;

                dgvTemplates.Columns.AddRange(new DataGridViewColumn[] { colID, colTemplName, colRemarks, colType, colStatus, colButtonDelete });

                // Sorting is turned off on every column, so rows keep the TemplID order from the
                // query.
                foreach (DataGridViewColumn col in dgvTemplates.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10065]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Only resets the entry fields; the grid is left unchanged.
                ClearFields();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10066]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reloads the grid from Templates ordered by TemplID. It maps each numeric TemplateStatus
        /// to a text label and turns "&amp;#39" back into apostrophes in names and remarks.
        /// </summary>
        private void LoadTemplates()
        {
            try
            {
                string strTemplateStatus = string.Empty;
                DataTable Data = Common.SelectMultipleString("SELECT * FROM Templates ORDER BY TemplID");

                // Existing rows are removed first, so repeated calls from Refresh, Add and the
                // delete paths do not duplicate rows.
                dgvTemplates.Rows.Clear();
                if (Data.Rows.Count > 0)
                {
                    for (int i = 0; i < Data.Rows.Count; i++)
                    {
                        #region Template Status
                        // Status codes map to labels: 0 is waiting, 1 authorized, 2 marked for
                        // deletion and 3 deletion authorized. dgvTemplates_CellClick compares
                        // against these exact texts.
                        if (Data.Rows[i]["TemplateStatus"].ToString() == "0")
                        {
                            strTemplateStatus = "Waiting for Authorize";
                        }
                        if (Data.Rows[i]["TemplateStatus"].ToString() == "1")
                        {
                            strTemplateStatus = "Authorized";
                        }
                        if (Data.Rows[i]["TemplateStatus"].ToString() == "2")
                        {
                            strTemplateStatus = "Authorize for Deletion";
                        }
                        if (Data.Rows[i]["TemplateStatus"].ToString() == "3")
                        {
                            strTemplateStatus = "Deletion Authorized";
                        }
                        #endregion

                        // Values go in column order: ID, name, remarks, type, status label and
                        // button text. For example, a stored name "O&#39Neil" is shown as
                        // "O'Neil".
                        dgvTemplates.Rows.Add(Data.Rows[i]["TemplID"].ToString(), Data.Rows[i]["TemplName"].ToString().Replace("&#39", "'"), Data.Rows[i]["Remarks"].ToString().Replace("&#39", "'"), Data.Rows[i]["TemplateType"].ToString(), strTemplateStatus, "Delete");
                    }

                    // Second pass over the grid: the Delete cell is made read-only on "Authorized"
                    // rows and editable on the others. The grid's own ReadOnly flag is cleared so
                    // that these per-cell settings apply.
                    foreach (DataGridViewRow row in dgvTemplates.Rows)
                    {
                        // Rows with an empty status label are left as they are.
                        if (!String.IsNullOrEmpty(row.Cells["TemplateStatus"].Value.ToString()))
                        {
                            DataGridViewButtonCell button = row.Cells["Delete"] as DataGridViewButtonCell;
                            DataGridViewTextBoxCell status = row.Cells["TemplateStatus"] as DataGridViewTextBoxCell;

                            if (button != null && status.Value.ToString() == "Authorized")
                            {
                                dgvTemplates.ReadOnly = false;
                                row.Cells["Delete"].ReadOnly = true;
                            }
                            else
                            {
                                dgvTemplates.ReadOnly = false;
                                row.Cells["Delete"].ReadOnly = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10067]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Validates the inputs, builds the stored name and type, and inserts a new template with
        /// status 0 (waiting for authorization) only if no template already uses that stored name.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields are required. Each failure shows its own message, focuses the field
                // and returns before any database call.
                if (String.IsNullOrEmpty(txtTemplateName.Text.Trim()))
                {
                    MessageBox.Show("Template name is reqiured.", "FENNETIX [10068]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtTemplateName.Focus();
                    return;
                }

                if (String.IsNullOrEmpty(txtRemarks.Text.Trim()))
                {
                    MessageBox.Show("Remarks is reqiured.", "FENNETIX [10069]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtRemarks.Focus();
                    return;
                }

                string strTemplType = string.Empty;
                string strTemplName = string.Empty;

                // A bulk template gets " - Bulk" appended and type "bulk". So "Payroll" with the
                // box checked is stored as "Payroll - Bulk" and can coexist with a plain "Payroll"
                // of type "template".
                if (chkTempType.Checked == true)
                {
                    strTemplType = "bulk";
                    if (!String.IsNullOrEmpty(txtTemplateName.Text.Trim()))
                    {
                        strTemplName = txtTemplateName.Text.Trim() + " - Bulk";
                    }
                }
                else
                {
                    strTemplName = txtTemplateName.Text.Trim();
                    strTemplType = "template";
                }

                // The duplicate check uses the name in its stored form, with apostrophes replaced
                // by "&#39", which is the same form the insert writes.
                DataTable Data = Common.SelectMultipleString("SELECT * FROM Templates WHERE TemplName IN('" + strTemplName.Trim().Replace("'", "&#39") + "')");

                if (Data.Rows.Count == 0)
                {
                    // The ID comes from the disabled box filled by ClearFields, and the literal 0
                    // sets the waiting status. The other values follow the ? placeholders in
                    // order, with name and remarks in stored form.
                    Common.ExecuteStatement("INSERT INTO Templates (TemplID, TemplName, Remarks, TemplateType, TemplateStatus) VALUES (?, ?, ?, ?, 0);", txtTemplID.Text.Trim(), strTemplName.Trim().Replace("'", "&#39"), txtRemarks.Text.Trim().Replace("'", "&#39"), strTemplType);
                    MessageBox.Show("Template has been added successfully.", "FENNETIX [10070]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Template name already exists.", "FENNETIX [10071]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // On a duplicate, only the name is cleared, so the remarks and type stay for a
                    // retry.
                    txtTemplateName.Text = string.Empty;
                    txtTemplateName.Focus();
                    return;
                }

                // After a successful insert, ClearFields proposes an ID past the new row and the
                // grid is reloaded.
                ClearFields();
                LoadTemplates();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10072]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Handles clicks on a row's Delete button. Rows labelled waiting or marked for deletion
        /// get an explanatory message, "Authorized" rows go on to confirmation, and any other label
        /// does nothing. Deleting here sets status 2 and leaves the row in the table.
        /// </summary>
        private void dgvTemplates_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for header clicks, so header clicks are ignored. The column type
                // test limits the action to the button column.
                if (e.RowIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    if (e.RowIndex >= 0)
                    {
                        #region Get selected row info
                        int index = e.RowIndex;
                        DataGridViewRow row = dgvTemplates.Rows[index];
                        // Status and name are read back from the grid cells, so the checks below
                        // rely on the texts written by LoadTemplates.
                        string strTemplStatus = Convert.ToString(row.Cells["TemplateStatus"].Value);
                        string strTemplName = Convert.ToString(row.Cells["TemplName"].Value);
                        #endregion

                        if (strTemplStatus == "Waiting for Authorize" || strTemplStatus == "Authorize for Deletion")
                        {
                            MessageBox.Show("Cannot delete template before authorize.", "FENNETIX [10073]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else if (strTemplStatus == "Authorized")
                        {
                            // Looks for TemplateData rows belonging to this template, converting
                            // the shown name back to its stored "&#39" form. The result only
                            // changes the confirmation wording, because both branches set status
                            // 2.
                            DataTable Data = Common.SelectMultipleString("SELECT * FROM TemplateData WHERE TemplID IN(SELECT TemplID FROM Templates WHERE TemplName = '" + strTemplName.Replace("'", "&#39") + "')");
                            if (Data.Rows.Count == 0)
                            {
                                DialogResult ret = MessageBox.Show("Are you sure, do you want to delete?", "FENNETIX [10074]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (ret == DialogResult.Yes)
                                {
                                    // Status 2 is listed as "Authorize for Deletion" after the
                                    // reload, and the row stays in Templates.
                                    Common.ExecuteStatement("UPDATE Templates SET TemplateStatus = 2 WHERE TemplName = '" + strTemplName.Replace("'", "&#39") + "'");
                                    MessageBox.Show("Template has been deleted successfully.", "FENNETIX [10075]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ClearFields();
                                    LoadTemplates();
                                }
                                else if (ret == DialogResult.No)
                                {
                                    //Do nothing
                                }
                            }
                            else
                            {
                                // Asked when transaction data references the template. A Yes
                                // answer leads to the same status change as the other branch.
                                DialogResult ret = MessageBox.Show("Selected template is related with transaction data. Are you sure ,do you want to delete the selected template?", "FENNETIX [10076]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (ret == DialogResult.Yes)
                                {
                                    //Set Authorize for deletion
                                    Common.ExecuteStatement("UPDATE Templates SET TemplateStatus = 2 WHERE TemplName = '" + strTemplName.Replace("'", "&#39") + "'");
                                    MessageBox.Show("Template has been deleted successfully.", "FENNETIX [10077]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    ClearFields();
                                    LoadTemplates();
                                }
                                else
                                {
                                    //Do nothing
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10078]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Deletes by the name typed in the name box after a confirmation and, unlike the grid
        /// button, removes the Templates row outright. When TemplateData rows reference the
        /// template, a second confirmation is asked first.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult ret = MessageBox.Show("Are you sure, do you want to delete?", "FENNETIX [10079]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    // The typed name is trimmed and put in stored form so that it matches the
                    // saved value.
                    DataTable Data = Common.SelectMultipleString("SELECT * FROM TemplateData WHERE TemplID IN(SELECT TemplID FROM Templates WHERE TemplName = '" + txtTemplateName.Text.Trim().Replace("'", "&#39") + "')");
                    if (Data.Rows.Count == 0)
                    {
                        // Every Templates row with that stored name is removed.
                        Common.ExecuteStatement("DELETE FROM Templates WHERE TemplName = '" + txtTemplateName.Text.Trim().Replace("'", "&#39") + "'");
                        MessageBox.Show("Template has been deleted successfully.", "FENNETIX [10080]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ClearFields();
                        LoadTemplates();
                    }
                    else
                    {
                        DialogResult ret1 = MessageBox.Show("Selected template is related with transaction data, do you want to delete?", "FENNETIX [10081]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (ret1 == DialogResult.Yes)
                        {
                            Common.ExecuteStatement("DELETE FROM Templates WHERE TemplName = '" + txtTemplateName.Text.Trim().Replace("'", "&#39") + "'");
                            MessageBox.Show("Template has been deleted successfully.", "FENNETIX [10082]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearFields();
                            LoadTemplates();
                        }
                        else if (ret == DialogResult.No)
                        {
                            //Do noting
                        }
                    }
                }
                else
                {
                    //Do noting
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10083]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Lets through letters, whitespace, Backspace and the apostrophe, and any other key is
        /// discarded by setting Handled. Typed apostrophes are later stored as "&amp;#39".
        /// </summary>
        private void txtTemplateName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The class matches any character that is not a letter A–Z or a–z and not
                // whitespace, so a match marks the key as a candidate for rejection.
                var regex = new System.Text.RegularExpressions.Regex("[^a-zA-Z\\s]");
                if (regex.IsMatch(e.KeyChar.ToString()))
                    if (e.KeyChar != (char)Keys.Back && e.KeyChar != '\'')
                    {
                        e.Handled = true;
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10084]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the grid only; the entry fields and the proposed ID are left as they
                // are.
                LoadTemplates();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10085]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
