/*
 * Shows the upload summary as a dialog. The constructor fills the four labels from a
 * FileUplodErrSumary and flattens its per-row error lists into a two-column grid. The Yes and No
 * buttons set ProceedWithErrors and close the form, so the caller reads that property after the
 * dialog closes. Closing by other means leaves it at its default of false.
 */
using FENNETIX.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmUploadResult : Form
    {
        /// <summary>
        /// True if user chooses "Yes" to continue with valid records.
        /// </summary>
        public bool ProceedWithErrors { get; private set; }

        public frmUploadResult(FileUplodErrSumary summary)
        {
            // Must run first, because it creates the labels and grid that the lines below write
            // to.
            InitializeComponent();

            // Set summary values
            lbl_totalRecords.Text = string.Format("Total Records: {0}", summary.TotalRecordCnt);
            lbl_validRecords.Text = string.Format("Valid Records: {0}", summary.ValidRecordCnt);
            lbl_ValidTotalAmt.Text = string.Format("Total Amount (Valid): {0}", summary.ValidTotalAmount);
            lbl_invalidRecords.Text = string.Format("Invalid Records: {0}", summary.InvalidRecordCnt);

            // Populate error list
            SetupErrorRecordsGrid(summary.UploadRecErrors);
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            this.ProceedWithErrors = true;
            this.Close();
        }

        private void btn_No_Click(object sender, EventArgs e)
        {
            this.ProceedWithErrors = false;
            this.Close();
        }

        private void SetupErrorRecordsGrid(List<UploadRecErrorInfo> uploadRecErrorInfos)
        {
            tbl_ErrorRecords.AutoGenerateColumns = true;
            // Removes any earlier columns so that binding generates exactly the two table columns.
            tbl_ErrorRecords.Columns.Clear();

            // Create DataTable with two columns: Row No, Error Details
            DataTable errorTable = new DataTable();
            errorTable.Columns.Add("Row No", typeof(int));
            errorTable.Columns.Add("Error Details", typeof(string));

            // Populate rows
            foreach (var rec in uploadRecErrorInfos)
            {
                // Each message becomes its own grid row. A record with three messages gives three
                // rows with the same row number, and a record with no messages adds none.
                foreach (var msg in rec.ErrorMessages)
                {
                    errorTable.Rows.Add(rec.RowNumber, msg);
                }
            }

            // Assign to DataGridView
            tbl_ErrorRecords.DataSource = errorTable;

            // Enable text wrapping
            tbl_ErrorRecords.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Fixed width for "Row No" column
            DataGridViewColumn rowNoColumn = tbl_ErrorRecords.Columns[0];
            rowNoColumn.Width = 50;
            rowNoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            // Fill remaining columns to available width
            for (int i = 1; i < tbl_ErrorRecords.Columns.Count; i++)
            {
                // Here only "Error Details" remains, so it takes all the width left after the
                // 50-pixel column.
                tbl_ErrorRecords.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
    }
}
