/*
 * Logs in through the login screen against the database ScreenTest builds, then counts the enabled
 * main-window buttons: all seven for the seeded admin, and for a level-0 user only those granted
 * to level 0. Bad logins must leave no main window and record why. Closing the main window must
 * dispose the hidden login form.
 */
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class LoginTests : ScreenTest
    {
        private Form LogIn(string userName, string password)
        {
            Form login = Open(new frmLogin());
            Get<TextBox>(login, "txtUserName").Text = userName;
            Get<TextBox>(login, "txtPassword").Text = password;
            Click(login, "btnLogin");
            return login;
        }

        private static Form MainWindow()
        {
            // SingleOrDefault gives null when no main window is open, which the refusal test
            // checks; two open windows would throw.
            return Application.OpenForms.OfType<frmMain>().SingleOrDefault();
        }

        [Fact]
        public void TheSeededAdminReachesEveryScreenAndClosingTheMainWindowEndsTheProgram()
        {
            Form login = LogIn("admin", "admin");
            Form main = MainWindow();
            Assert.NotNull(main);
            Assert.False(login.Visible);
            Assert.Equal("admin", Common.EveUser);
            Assert.Equal(7, main.Controls.OfType<Button>().Count(b => b.Enabled));

            Click(main, "btnViewBBCodes");
            Assert.Single(Application.OpenForms.OfType<frmViewBBCodes>());

            main.Close();
            // The login form was only hidden by the good login, so closing the main window has to
            // dispose it too.
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void AWrongPasswordOrNoUserNameIsRefused()
        {
            LogIn("admin", "wrong");
            LogIn("", "admin");
            Assert.Null(MainWindow());
            // Exactly these two messages are recorded, in order; the second login fails on the
            // empty name alone.
            Assert.Equal(new[] { "FENNETIX: Invalid user name or password.", "FENNETIX: User name is reqiured." }, Shown);
        }

        [Fact]
        public void AnOperatorSeesOnlyWhatWasGrantedToLevelZero()
        {
            Sql("INSERT INTO Users (UserID, UserName, Password, UserLevel) VALUES (2, 'clerk', 'secret', 0)");
            // Granting permission 4 to level 0 enables just the one button checked below.
            Sql("INSERT INTO PermsnUlvl_Sec (PermsnUlvlID, PermsnID, UserLevel) VALUES (8, 4, 0)");
            LogIn("clerk", "secret");
            Assert.Equal(new[] { "View Bank/Branch Codes" }, MainWindow().Controls.OfType<Button>().Where(b => b.Enabled).Select(b => b.Text));
        }
    }
}
