/*
 * Uploads payments through the upload screen from text files and generated workbooks. The bulk
 * template reads each field from fixed character positions or columns. The plain template matches
 * its stored transactions by reference number. Each test reads the UploadFile rows back in ID1
 * order as pipe-joined strings and checks the lines recorded in Shown.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class UploadTests : ScreenTest
    {
        /// <summary>
        /// Comments is "June pay" in every row because Upload types it on each run.
        /// </summary>
        private const string Payments = "SELECT Name, AcNo, BCode, BRCode, Amount, Paticulars, Comments FROM UploadFile ORDER BY ID1";

        public UploadTests()
        {
            Seed();
            // This user name is saved as UploadedBy in RecordUploadErrors.
            Common.EveUser = "clerk";
            // A bulk template's layout: characters 1-10 name, 11-22 account, 23-26 bank, 27-29
            // branch, 30-39 amount, no particulars (the template's remarks); columns 1-5 in Excel.
            AuthorizedTemplate(1, "Payroll - Bulk", "bulk");
            Sql("INSERT INTO Parameters (TemplID, CharLeng_Name_From_Text, CharLeng_Name_To_Text, CharLeng_ACNo_From_Text, CharLeng_ACNo_To_Text, "
                + "CharLeng_BCode_From_Text, CharLeng_BCode_To_Text, CharLeng_BRCode_From_Text, CharLeng_BRCode_To_Text, CharLeng_Amt_From_Text, CharLeng_Amt_To_Text, "
                + "CharLeng_Paticulars_From_Text, CharLeng_Paticulars_To_Text, ColNum_Name_Excel, ColNum_ACNo_Excel, ColNum_BCode_Excel, ColNum_BRCode_Excel, "
                + "ColNum_Amt_Excel, ColNum_Paticulars_Excel) VALUES (1, 1, 10, 11, 22, 23, 26, 27, 29, 30, 39, 0, 0, 1, 2, 3, 4, 5, 0)");
            AuthorizedTemplate(2, "Office", "template");
            // For any reference found in the file, the uploaded amount replaces the stored one,
            // while the other rows keep theirs.
            Sql("INSERT INTO TemplateData (TemplDataID, TemplID, RefNo, PayeeName, AccNo, BRCode, BR_Name, BCode, B_Name, Amount, Paticulars) VALUES "
                + "(1, 2, 'R1', 'Kamal', '100200300400', '001', 'Victoria', '7278', 'Sey Bank', 100, 'Rent'), "
                + "(2, 2, 'R2', 'Nimal', '500600700800', '002', 'Mahe', '7010', 'Other Bank', 200, 'Rent')");
        }

        private Form Upload(string template, string textFile, string excelFile, params string[] fields)
        {
            Form form = Open(new frmUploadFiles());
            Select(form, "cboxTransType", template);
            Get<TextBox>(form, "txtComments").Text = "June pay";
            // Row 2 is the first data row, after the header that Workbook writes as row 1.
            if (excelFile != null)
            {
                Get<RadioButton>(form, "rbbtnUploadExcelFile").Checked = true;
                Get<TextBox>(form, "txtExcelFilePath").Text = excelFile;
                Get<TextBox>(form, "txtStartRowExcel").Text = "2";
                Get<TextBox>(form, "txtSheetIndexExcel").Text = "1";
            }
            else
            {
                // The text is split on \n and written with WriteAllLines, so the file gets the
                // platform's line ends.
                File.WriteAllLines("pay.txt", textFile.Split('\n'));
                Get<TextBox>(form, "txtTextFilePath").Text = Path.GetFullPath("pay.txt");
            }
            // The extra arguments come as text-box name and value pairs, so their count must be
            // even.
            for (int i = 0; i < fields.Length; i += 2)
            {
                Get<TextBox>(form, fields[i]).Text = fields[i + 1];
            }
            Click(form, "btnUploadTransaction");
            return form;
        }

        private static string[] Table(string sql)
        {
            return Rows(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        [Fact]
        public void ABulkTemplateFromAFixedWidthTextFile()
        {
            // The second line ends at its last character, short of the amount's end position.
            Upload("Payroll - Bulk", "KAMAL SILV10020030040072780011000.00   \nNIMAL PERE5006007008007010002500.50", null);

            Assert.True(WasShown("[10352]: Uploded Successfully."));
            // 1000.00 is stored as 1000 and 500.50 as 500.5, and the particulars are the
            // template's remarks.
            Assert.Equal(new[] { "KAMAL SILV|100200300400|7278|001|1000|Salaries|June pay", "NIMAL PERE|500600700800|7010|002|500.5|Salaries|June pay" }, Table(Payments));
            // ID numbers the uploaded rows 1 and 2 in file order.
            Assert.Equal(new[] { "1", "2" }, Table("SELECT ID FROM UploadFile ORDER BY ID1"));
        }

        [Fact]
        public void ABulkTemplateWithNoParticularsPositionsTakesTheRemarks()
        {
            // NULL positions, like the zeros set in the constructor, must still fall back to the
            // remarks.
            Sql("UPDATE Parameters SET CharLeng_Paticulars_From_Text = NULL, CharLeng_Paticulars_To_Text = NULL");
            Upload("Payroll - Bulk", "KAMAL SILV10020030040072780011000.00   ", null);

            Assert.Equal(new[] { "KAMAL SILV|100200300400|7278|001|1000|Salaries|June pay" }, Table(Payments));
        }

        [Fact]
        public void ABulkTemplateFromAnExcelSheetKeepsTheValidRecordsAndTheErrorsWhenTheSummaryIsAnsweredYes()
        {
            // Any caption containing "Upload Summary" gets Yes.
            Answer("Upload Summary", "Yes");
            Upload("Payroll - Bulk", null, Workbook("pay.xlsx", new[]
            {
                new object[] { "Name", "Account", "Bank", "Branch", "Amount" },
                new object[] { "Kamal", 100200300400, 7278, 1, 1000 },
                new object[] { "Saman", 300300300300, 9999, 1, 10 },
                new object[] { "Nimal", "500600700800", "7010", "002", 500.5 },
            }));

            Assert.True(WasShown("Upload Summary"));
            Assert.True(WasShown("[10352]: Valid records uploaded and errors saved successfully."));
            Assert.Equal(new[] { "Kamal|100200300400|7278|001|1000|Salaries|June pay", "Nimal|500600700800|7010|002|500.5|Salaries|June pay" }, Table(Payments));
            Assert.Equal(new[]
            {
                "1|Payroll - Bulk|pay.xlsx|3|9999 Bank code not in the master table, Please add to database. [10400]|clerk",
                "1|Payroll - Bulk|pay.xlsx|3|300300300300 - 9999 - 1 Branch code not in the master table, Please add to database. [10401]|clerk",
            }, Table("SELECT TemplID, TemplName, FileName, RowNumber, ErrorMessage, UploadedBy FROM RecordUploadErrors"));
            // The error rows carry an UploadedOn time within the last hour, compared through
            // SQLite's datetime.
            Assert.Equal(2, Common.SelectSingleInteger("SELECT COUNT(*) FROM RecordUploadErrors WHERE UploadedOn > datetime('now', '-1 hour')"));
        }

        [Fact]
        public void AnsweringTheSummaryNoKeepsNothing()
        {
            Answer("Upload Summary", "No");
            // The second line's bank 9999 makes an error. Answering No then keeps neither that
            // error nor the valid first line.
            Upload("Payroll - Bulk", "KAMAL SILV10020030040072780011000.00   \nNIMAL PERE5006007008009999002500.50    ", null);

            Assert.True(WasShown("Upload Summary"));
            Assert.False(WasShown("[10352]"));
            Assert.Empty(Table(Payments));
            Assert.Empty(Table("SELECT * FROM RecordUploadErrors"));
        }

        [Fact]
        public void APlainTemplateFromATextFileOfIdAndAmount()
        {
            // From "R2   750.00", positions 1-2 give the reference R2 and 3-11 give the amount
            // 750.00.
            Upload("Office", "R2   750.00", null,
                "txtNameStarttext", "1", "txtNameEndtext", "2", "txtAmtStarttext", "3", "txtAmtEndtext", "11");

            Assert.True(WasShown("[10352]: Uploded Successfully."));
            // R1 is not in the file, so Kamal keeps the stored 100. The particulars (Rent) come
            // from the stored transactions.
            Assert.Equal(new[] { "Kamal|100200300400|7278|001|100|Rent|June pay", "Nimal|500600700800|7010|002|750|Rent|June pay" }, Table(Payments));
        }

        [Fact]
        public void APlainTemplateFromAnExcelSheetReadsItsLastRow()
        {
            // Column 1 holds the reference and column 2 the amount; R2 is the sheet's last row.
            Upload("Office", null, Workbook("pay.xlsx", new[]
            {
                new object[] { "Id", "Amount" },
                new object[] { "R1", 1500 },
                new object[] { "R2", 750 },
            }), "txtNameExcel", "1", "txtAmtExcel", "2");

            Assert.True(WasShown("[10352]: Uploded Successfully."));
            Assert.Equal(new[] { "Kamal|100200300400|7278|001|1500|Rent|June pay", "Nimal|500600700800|7010|002|750|Rent|June pay" }, Table(Payments));
        }
    }
}
