/*
 * Main menu in which each button opens a new copy of one screen. On load it enables only the
 * buttons whose text matches a permission name granted to the user level that the login form
 * passed in.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Used only by the permission query in frmMain_Load.
        /// </summary>
        private readonly int userLevel;

        public frmMain(int userLevel)
        {
            InitializeComponent();
            this.userLevel = userLevel;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Each entry is named by its screen's title; the level may use the screens whose
                // titles PermsnUlvl_Sec grants it (frmChangePermission keeps them).
                DataTable dt = Common.SelectMultipleString("SELECT Permissions.PermsnName FROM Permissions INNER JOIN PermsnUlvl_Sec ON Permissions.PermsnID = PermsnUlvl_Sec.PermsnID WHERE PermsnUlvl_Sec.UserLevel = ?", userLevel);
                // Names are trimmed so padded table values still match, but the match against the
                // button text is exact and case-sensitive.
                var granted = dt.Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToList();
                // Every button on the form is checked, so a new button stays disabled until its
                // exact text is added to Permissions and granted to a level.
                foreach (Button entry in Controls.OfType<Button>())
                {
                    entry.Enabled = granted.Contains(entry.Text);
                }
            }
            catch (Exception ex)
            {
                // If the query fails, no button is changed, so all stay enabled as the designer
                // built them.
                MessageBox.Show("Please contact system administrator.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnUploadFiles_Click(object sender, EventArgs e)
        {
            // Each click creates a new non-modal window, so several copies of the same screen can
            // be open at once.
            new frmUploadFiles().Show();
        }

        private void btnDownloadFiles_Click(object sender, EventArgs e)
        {
            new frmDownloadFiles().Show();
        }

        private void btnDownloadBBCodes_Click(object sender, EventArgs e)
        {
            new frmDownloadBBCodes().Show();
        }

        private void btnViewBBCodes_Click(object sender, EventArgs e)
        {
            new frmViewBBCodes().Show();
        }

        private void btnCreateTemplates_Click(object sender, EventArgs e)
        {
            new frmCreateTemplates().Show();
        }

        private void btnTemplateTransactions_Click(object sender, EventArgs e)
        {
            new frmTemplateTransactions().Show();
        }

        private void btnChangePermission_Click(object sender, EventArgs e)
        {
            new frmChangePermission().Show();
        }
    }
}
