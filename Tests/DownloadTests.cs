/*
 * Drives the download screen over a seeded database: one authorized bulk template with two
 * uploaded payments, one settings row, one company and one debit account. The first test types a
 * key into the key prompt and downloads for the first company. It then decrypts the written file
 * with the typed key, checks each fixed-width line and checks the report window that opens. The
 * second test shows that with no company picked, no file is written and no report opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class DownloadTests : ScreenTest
    {
        public DownloadTests()
        {
            Seed();
            AuthorizedTemplate(1, "Payroll - Bulk", "bulk");
            // The expected lines below use these values: the flat commission of 25 is credited to
            // CommACNO, and the payment to bank 7010 is credited to OtherBankAcNo with code 23.
            Sql("INSERT INTO Settings (CUMMID, DebitCredit, ComsnType, FlatRate, OtherBankAcNo, SlipTransCode, CommACNO) VALUES ('PAY', 'Credit', 'flat', 25, '999000111222', '23', '888000111222')");
            Sql("INSERT INTO Company (ID, CompanyName) VALUES (1, 'Acme Holdings Limited')");
            Sql("INSERT INTO Debit_Account (Acc_NO) VALUES ('123456789012')");
            Sql("INSERT INTO UploadFile (ID, TemplID, FileType, Name, AcNo, BCode, BRCode, Amount, Paticulars, Comments) VALUES "
                + "(1, 1, '.txt', 'Kamal', '100200300400', '7278', '001', 1000, 'Salary', 'June pay'), "
                + "(2, 1, '.txt', 'Nimal', '500600700800', '7010', '002', 500.5, 'Salary', 'June pay')");
        }

        /// <summary>
        /// The account box always takes index 1. The company box takes the given index, and index 0
        /// is the one the refusal test uses.
        /// </summary>
        private Form Download(int company)
        {
            Form form = Open(new frmDownloadFiles());
            Get<ComboBox>(form, "cbAccNo").SelectedIndex = 1;
            Get<ComboBox>(form, "CompanyNames").SelectedIndex = company;
            Click(form, "btnDownloadFile");
            return form;
        }

        [Fact]
        public void WritesTheEncryptedBankFileAndOpensTheReport()
        {
            // The prompt offers a key; the one typed over it encrypts the file.
            Type("FENNETIX", "Branch key");
            Download(1);

            // Shown records the prompt's text box before typing, so this is the key the prompt
            // offered, not the typed key that encrypts the file.
            string key = Shown.Single(s => s.StartsWith("FENNETIX: ")).Substring("FENNETIX: ".Length);
            Assert.Matches(@"^YOUR_ENCRYPTION_PASSWORD\d{1,3}$", key);
            string[] lines = frmDownloadFiles.Decrypt(File.ReadAllText(Directory.GetFiles(Dir, "PAY*.txt").Single()), "Branch key").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            string blanks = new string(' ', 72);
            // Five lines are expected. The first debits 1500.50 (1000 + 500.50) from the debit
            // account. Then comes one credit per payment, where the payment to bank 7010 gets the
            // long form with code, bank, branch, payee and both accounts. Last comes the 25.00
            // commission, debited and then credited.
            Assert.Equal(new[]
            {
                "123456789012    D" + "1500.50".PadLeft(17) + blanks + "June pay".PadRight(20),
                "100200300400    C" + "1000.00".PadLeft(17) + blanks + "Salary".PadRight(20),
                "999000111222    C" + "500.50".PadLeft(17) + new string(' ', 10) + "   23" + "7010" + "002" + "Nimal".PadRight(20) + "123456789012" + "500600700800" + "      " + "Salary".PadRight(20),
                "123456789012    D" + "25.00".PadLeft(17) + blanks + ("FENNETIX Commis_" + DateTime.Today.ToString("MMdd")).PadRight(20),
                "888000111222    C" + "25.00".PadLeft(17) + blanks + "Acme Holdings Commis",
            }, lines);

            ViewFENNETIXReport report = Application.OpenForms.OfType<ViewFENNETIXReport>().Single();
            // There is one grid row per uploaded payment, and the total equals the debit line
            // above.
            Assert.Equal(2, Get<DataGridView>(report, "dgvPayments").Rows.Count);
            Assert.Equal("Total : 1500.50", Get<Label>(report, "lblTotal").Text);
            Assert.Equal("Company : Acme Holdings Limited", Get<Label>(report, "lblCompany").Text);
        }

        [Fact]
        public void ADownloadWithNoCompanyChosenIsRefused()
        {
            Download(0);
            Assert.True(WasShown("[10391]"));
            // The folder starts with no .txt file, so an empty result means nothing was written.
            Assert.Empty(Directory.GetFiles(Dir, "*.txt"));
            Assert.Empty(Application.OpenForms.OfType<ViewFENNETIXReport>());
        }
    }
}
