/*
 * Drives the template screen and the template-transactions screen through their controls, checking
 * the dialog codes in Shown and the rows left in the database. The first test adds a bulk
 * template, is refused a name differing only in case, and cannot delete the template while it is
 * unauthorized. After it is authorized by SQL, deleting it leaves the row with status 2. The
 * second test adds transactions by hand and from a generated workbook, saves, edits one, is
 * refused a reused reference and deletes the other.
 */
using System.Linq;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

namespace Tests
{
    public class TemplateTests : ScreenTest
    {
        [Fact]
        public void CreatesATemplateRefusesADuplicateAndDeletesAnAuthorizedOne()
        {
            Form form = Open(new frmCreateTemplates());
            Get<TextBox>(form, "txtTemplateName").Text = "Payroll";
            Get<TextBox>(form, "txtRemarks").Text = "Monthly salaries";
            // The checked box makes the template bulk, and the stored name gets " - Bulk"
            // appended, as the query below shows.
            Get<CheckBox>(form, "chkTempType").Checked = true;
            Click(form, "btnAdd");
            Assert.True(WasShown("[10070]"));
            Assert.Equal("bulk 0", Common.SelectSingleString("SELECT TemplateType || ' ' || TemplateStatus FROM Templates WHERE TemplName = 'Payroll - Bulk'"));

            // This name differs from the first only in case and is refused, leaving a single row.
            Get<TextBox>(form, "txtTemplateName").Text = "payroll";
            Get<TextBox>(form, "txtRemarks").Text = "Again";
            Get<CheckBox>(form, "chkTempType").Checked = true;
            Click(form, "btnAdd");
            Assert.True(WasShown("[10071]"));
            Assert.Equal(1, Rows("SELECT * FROM Templates").Rows.Count);

            // Waiting for authorize: the delete is refused.
            ClickCell(form, "dgvTemplates", "Delete", 0);
            Assert.True(WasShown("[10073]"));

            Sql("UPDATE Templates SET TemplateStatus = 1");
            // Refresh reloads the grid so the Delete click sees the new status.
            Click(form, "btnRefresh");
            // This must be set before the click that raises the confirmation.
            Answer("[10074]", "Yes");
            ClickCell(form, "dgvTemplates", "Delete", 0);
            Assert.True(WasShown("[10075]"));
            // The row is still there after the delete, now with status 2.
            Assert.Equal("2", Common.SelectSingleString("SELECT TemplateStatus FROM Templates"));
        }

        [Fact]
        public void KeepsATemplatesTransactionsAddedByHandImportedEditedAndDeleted()
        {
            Seed();
            AuthorizedTemplate(1, "Payroll", "template");
            Form form = Open(new frmTemplateTransactions());
            Select(form, "cboxTemplates", "Payroll");

            Get<TextBox>(form, "txtRefNo").Text = "R1";
            Get<TextBox>(form, "txtPayee").Text = "Kamal";
            Get<TextBox>(form, "txtACNo").Text = "100200300400";
            // No branch is picked; the saved row gets 002 Mahe, the one branch Seed gives bank
            // 7010.
            Get<ComboBox>(form, "cboxBank").Text = "Other Bank";
            Get<TextBox>(form, "txtAmount").Text = "250.50";
            Click(form, "btnAdd");
            Assert.Equal(1, Get<DataGridView>(form, "dgvBBCodes").Rows.Count);

            // With this box checked, Add imports from the workbook and sheet given below instead
            // of the typed fields.
            Get<CheckBox>(form, "checkBox1").Checked = true;
            Get<TextBox>(form, "txtfilepath").Text = Workbook("data.xlsx",
                new[] { new object[] { "Ref", "Payee", "Account", "Bank", "Branch", "Amount", "Paticulars" },
                        new object[] { "R2", "Nimal", "500600700800", 7278, 1, 1000, "Bonus" } });
            Get<TextBox>(form, "txtSheetNo").Text = "1";
            Click(form, "btnAdd");
            Assert.Equal(2, Get<DataGridView>(form, "dgvBBCodes").Rows.Count);

            Click(form, "btnSave");
            Assert.True(WasShown("[10233]"));
            // Amounts come back as 250.5 and 1000, without trailing zeros.
            Assert.Equal(new[] { "R1 Kamal 100200300400 7010 002 Mahe 250.5", "R2 Nimal 500600700800 7278 1 Victoria 1000" },
                Rows("SELECT RefNo, PayeeName, AccNo, BCode, BRCode, BR_Name, Amount FROM TemplateData ORDER BY RefNo").Rows
                    .Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            // Edit: a row picked from the grid fills the fields, and Update then Save keep the change.
            ClickCell(form, "dgvBBCodes", "RefNo", 1);
            // Picking a row turns Add into Update.
            Assert.Equal("Update", Get<Button>(form, "btnAdd").Text);
            Get<TextBox>(form, "txtAmount").Text = "1200";
            Click(form, "btnAdd");
            Click(form, "btnSave");
            Assert.Equal("1200", Common.SelectSingleString("SELECT Amount FROM TemplateData WHERE RefNo = 'R2'"));

            // A new transaction may not take the reference number of the row just edited.
            Get<TextBox>(form, "txtRefNo").Text = "R2";
            Get<TextBox>(form, "txtPayee").Text = "Saman";
            Get<TextBox>(form, "txtACNo").Text = "300300300300";
            Get<ComboBox>(form, "cboxBank").Text = "Other Bank";
            Click(form, "btnAdd");
            // The reference is refused and the grid keeps its two rows.
            Assert.True(WasShown("[10255]"));
            Assert.Equal(2, Get<DataGridView>(form, "dgvBBCodes").Rows.Count);

            Answer("[10257]", "Yes");
            // Row 0 is R1, so confirming its delete leaves only R2 in the table.
            ClickCell(form, "dgvBBCodes", "Delete", 0);
            Assert.Equal("R2", Common.SelectSingleString("SELECT group_concat(RefNo) FROM TemplateData"));
            Assert.DoesNotContain(Shown, s => s.Contains("administrator"));
        }
    }
}
