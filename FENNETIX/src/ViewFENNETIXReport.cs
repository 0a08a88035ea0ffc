/*
 * Fills a read-only report form. The labels take the arguments, and the grid lists the UploadFile
 * rows in ID1 order, with each amount shown to two decimals and added to the total label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class ViewFENNETIXReport : Form
    {
        public ViewFENNETIXReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows what a download wrote: its company, debit account and file name, and the uploaded
        /// payments with their total.
        /// </summary>
        public void LoadFENNETIXReport(string company, string debitAccount, string fileName)
        {
            try
            {
                lblCompany.Text = "Company : " + company;
                lblAccount.Text = "Debit Account : " + debitAccount;
                lblFileName.Text = "File Name : " + fileName;

                // The query takes no parameters, so the grid shows every row of UploadFile
                // whatever arguments are passed.
                DataTable dt = Common.SelectMultipleString("SELECT Name, AcNo, BCode, BRCode, Amount, Paticulars FROM UploadFile ORDER BY ID1");
                decimal total = 0;
                // Clearing first lets the form be loaded again without rows piling up.
                dgvPayments.Rows.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    // An empty or NULL amount counts as 0. For example, 12.5 and an empty cell
                    // give a total of 12.50.
                    decimal amount = string.IsNullOrEmpty(row["Amount"].ToString()) ? 0 : Convert.ToDecimal(row["Amount"].ToString());
                    total += amount;
                    dgvPayments.Rows.Add(row["Name"].ToString(), row["AcNo"].ToString(), row["BCode"].ToString(), row["BRCode"].ToString(), amount.ToString("0.00"), row["Paticulars"].ToString());
                }
                lblTotal.Text = "Total : " + total.ToString("0.00");
            }
            catch (Exception ex)
            {
                // Any failure, such as a non-numeric amount, ends here, and labels and rows set
                // before it stay on the form.
                MessageBox.Show("Please contact system administrator", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
