/*
 * Tests the bank and branch screens through the ScreenTest helpers. The import tests write a
 * pipe-delimited code file, point frmDownloadBBCodes at it and click import, then check the Banks
 * and Branches tables and the messages shown. The view test seeds codes and checks the grid of
 * frmViewBBCodes and its two filters.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class BankBranchTests : ScreenTest
    {
        [Fact]
        public void UpdatesTheListFromAPipeDelimitedFile()
        {
            // A line whose second field is - becomes a bank, and the others become branches under
            // their first field, so this file gives two banks and two branches.
            File.WriteAllLines("codes.txt", new[] { "7278|-|Sey Bank", "7278|001|Victoria", "7278|002|Praslin", "7010|-|Other Bank" });
            Form form = Open(new frmDownloadBBCodes());
            Get<TextBox>(form, "txtfilepath").Text = Path.GetFullPath("codes.txt");
            Click(form, "btnDownloadBBList");

            Assert.True(WasShown("[10088]"));
            // Banks are read back sorted by code, so 7010 comes before 7278 even though the file
            // lists it last.
            Assert.Equal(new[] { "7010 Other Bank", "7278 Sey Bank" }, Rows("SELECT BCode, BName FROM Banks ORDER BY BCode").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]));
            Assert.Equal(new[] { "7278 001 Victoria", "7278 002 Praslin" }, Rows("SELECT BCode, BRCode, BRName FROM Branches ORDER BY BRCode").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));

            // With codes in place, the update asks first, then replaces them.
            File.WriteAllLines("codes.txt", new[] { "7010|-|Other Bank", "7010|005|Mahe" });
            // Sets Yes as the reply to the [10089] prompt, which the second import raises because
            // codes already exist.
            Answer("[10089]", "Yes");
            Get<TextBox>(form, "txtfilepath").Text = Path.GetFullPath("codes.txt");
            Click(form, "btnDownloadBBList");

            Assert.True(WasShown("[10090]"));
            // The import replaces rather than merges: only the single bank from the new file
            // remains.
            Assert.Equal(1, Rows("SELECT * FROM Banks").Rows.Count);
            Assert.Equal("005", Common.SelectSingleString("SELECT BRCode FROM Branches WHERE BCode = '7010'"));
        }

        [Fact]
        public void RefusesAFileWhoseFirstCodeIsNotFourCharactersOrWithALineWithoutItsFields()
        {
            // Codes of two characters make the screen refuse the file before anything is written.
            File.WriteAllLines("codes.txt", new[] { "72|-|Sey Bank", "72|001|Victoria" });
            Form form = Open(new frmDownloadBBCodes());
            Get<TextBox>(form, "txtfilepath").Text = Path.GetFullPath("codes.txt");
            Click(form, "btnDownloadBBList");

            Assert.True(WasShown("[10092]"));
            Assert.Equal(0, Rows("SELECT * FROM Banks").Rows.Count + Rows("SELECT * FROM Branches").Rows.Count);

            // A line without its three fields refuses the file and keeps the codes in place.
            Seed();
            // The second line uses spaces instead of pipes, so it lacks its three fields.
            File.WriteAllLines("codes.txt", new[] { "7278|-|Sey Bank", "7278 001 Victoria" });
            Answer("[10089]", "Yes");
            Get<TextBox>(form, "txtfilepath").Text = Path.GetFullPath("codes.txt");
            Click(form, "btnDownloadBBList");
            // Two refusals appear because Shown keeps the message from the first half of the test
            // as well as this one.
            Assert.Equal(2, Shown.Count(s => s.Contains("[10092]")));
            Assert.False(WasShown("[10090]"));
            // The four seeded rows are left untouched by the refused file.
            Assert.Equal(4, Rows("SELECT * FROM Banks").Rows.Count + Rows("SELECT * FROM Branches").Rows.Count);
        }

        [Fact]
        public void ViewsAndSearchesTheCodesByBankAndBranch()
        {
            Seed();
            Form form = Open(new frmViewBBCodes());
            DataGridView grid = Get<DataGridView>(form, "dgvBBCodes");
            // Each grid row is turned into its cells joined by spaces, and sorting them makes the
            // check independent of the grid's order.
            Assert.Equal(new[] { "001 Victoria 7278 Sey Bank", "002 Mahe 7010 Other Bank" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).OrderBy(s => s));

            // Choosing a bank narrows the grid to that bank's branches.
            Select(form, "cboxBanks", "Other Bank");
            Assert.Equal("002", grid.Rows.Cast<DataGridViewRow>().Single().Cells["BRCode"].Value);

            Select(form, "cboxBanks", "Sey Bank");
            // The branch filter works together with the bank filter: Mah matches Mahe only under
            // Other Bank, so no row shows under Sey Bank.
            Get<TextBox>(form, "txtBranchName").Text = "Mah";
            Assert.Equal(0, grid.Rows.Count);
            Get<TextBox>(form, "txtBranchName").Text = "Vic";
            // Vic leaves only Victoria, which belongs to bank 7278.
            Assert.Equal("7278", grid.Rows.Cast<DataGridViewRow>().Single().Cells["BCode"].Value);
            // No message box was shown during any of these steps.
            Assert.Empty(Shown);
        }
    }
}
