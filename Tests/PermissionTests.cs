/*
 * Moves one permission to the Operator level on the permission screen and back, checking both list
 * boxes and the PermsnUlvl_Sec rows after each move. The counts assume the schema's seed: seven
 * permissions, seven rows for level 1 and none for level 0.
 */
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class PermissionTests : ScreenTest
    {
        [Fact]
        public void GrantsAndRevokesAPermissionForALevel()
        {
            Form form = Open(new frmChangePermission());
            Select(form, "cboxUserLvl", "Operator");
            ListBox all = Get<ListBox>(form, "lstallpermissions");
            ListBox granted = Get<ListBox>(form, "lstassignpermissions");
            Assert.Equal(7, all.Items.Count);
            Assert.Empty(granted.Items);

            all.SelectedItem = "Download Files";
            Click(form, "btnUserRightPerm");
            Assert.Equal(new[] { "Download Files" }, granted.Items.Cast<string>());
            Assert.DoesNotContain("Download Files", all.Items.Cast<string>());
            // Download Files is stored as PermsnID 2.
            Assert.Equal("2", Common.SelectSingleString("SELECT group_concat(PermsnID) FROM PermsnUlvl_Sec WHERE UserLevel = 0"));

            granted.SelectedItem = "Download Files";
            Click(form, "btnUserLeftPerm");
            Assert.Empty(granted.Items);
            Assert.Equal(7, all.Items.Count);
            Assert.Equal(0, Common.SelectSingleInteger("SELECT COUNT(*) FROM PermsnUlvl_Sec WHERE UserLevel = 0"));
            Assert.Equal(7, Common.SelectSingleInteger("SELECT COUNT(*) FROM PermsnUlvl_Sec WHERE UserLevel = 1"));
            Assert.Empty(Shown);
        }
    }
}
