/*
 * Checks the entered name and password against the Users table. On a match it records the name in
 * Common.EveUser and opens frmMain at that row's UserLevel.
 */
using System;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                string userName = txtUserName.Text.Trim();
                // Only the user name is trimmed; the password is compared exactly as typed.
                if (string.IsNullOrEmpty(userName))
                {
                    MessageBox.Show("User name is reqiured.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserName.Focus();
                    return;
                }

                // An empty result means no matching row or a NULL level, and both count as a
                // failed login.
                string userLevel = Common.SelectSingleString("SELECT UserLevel FROM Users WHERE UserName = ? AND [Password] = ?", userName, txtPassword.Text);
                if (string.IsNullOrEmpty(userLevel))
                {
                    MessageBox.Show("Invalid user name or password.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Text = string.Empty;
                    txtPassword.Focus();
                    return;
                }

                // Set before frmMain is built, so the name is already in place when the main
                // window opens.
                Common.EveUser = userName;

                // The login window stays hidden behind the main window and closes with it, which
                // ends the program.
                frmMain main = new frmMain(Convert.ToInt32(userLevel));
                main.FormClosed += delegate { Close(); };
                main.Show();
                Hide();
            }
            catch (Exception ex)
            {
                // A non-numeric UserLevel that Convert.ToInt32 rejects ends here too, as does any
                // database error.
                MessageBox.Show("Please contact system administrator.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
