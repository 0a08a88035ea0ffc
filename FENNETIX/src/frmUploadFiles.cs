/*
 * Uploads payment rows from a fixed-width text file or an Excel sheet into the UploadFile table
 * for the template chosen in cboxTransType. Templates typed "bulk" take all six fields from
 * positions stored in Parameters; other templates read only an employee ID and an amount at
 * positions typed on the form and merge them into that template's TemplateData rows by RefNo.
 * Every route builds the same seven-column table for InsertExcelFileToDB, which checks rows
 * against Banks and Branches, gathers per-row errors, asks whether to replace earlier uploads and
 * writes accepted rows through AccessBulkCopy. Template names are stored with apostrophes as
 * "&#39", so lookups repeat that replacement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;
using FENNETIX.Models;
using FENNETIX.Properties;

namespace FENNETIX
{
    public partial class frmUploadFiles : Form
    {
        /// <summary>
        /// InitializeComponent creates the controls and attaches every event handler below, so no
        /// handler can run before it returns.
        /// </summary>
        public frmUploadFiles()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Fills the template list and then forces the form into its idle state: the placeholder is
        /// selected and every input group is disabled until the user picks a real template.
        /// </summary>
        private void frmUploadFiles_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadTranType leaves at least one item in the list unless it fails; the
                // SelectedIndex = 0 line below needs that item, and an empty list would make the
                // assignment throw into the 10272 catch.
                LoadTranType();
                // DropDownList stops free typing, so cboxTransType.Text is always one of the
                // loaded names and the TemplName lookups elsewhere can match it.
                cboxTransType.DropDownStyle = ComboBoxStyle.DropDownList;
                // Moving from -1 to 0 raises cboxTransType_SelectedIndexChanged, whose placeholder
                // branch unchecks and disables both radio buttons and disables all five group
                // boxes.
                cboxTransType.SelectedIndex = 0;
                // Setting Checked raises rbbtnUploadTextFile_CheckedChanged, which enables
                // groupBox1; the assignments that follow run after it and disable the box again,
                // so their order decides the state the form opens in.
                rbbtnUploadTextFile.Checked = true;
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
                groupBox5.Enabled = false;
            }
            catch (Exception ex)
            {
                // Most catch blocks in this form react the same way: a generic warning whose
                // caption carries a distinct number (here 10272) telling the failing place apart,
                // and a red, blanked lblCount. The exception text itself is not shown.
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10272]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }

        }
        
        /// <summary>
        /// Rebuilds the template drop-down from the Templates table. Index 0 is always a
        /// placeholder, an empty string when no template is active and "---Select Template---"
        /// otherwise, so callers can test SelectedIndex &gt; 0 for a real choice.
        /// </summary>
        private void LoadTranType()
        {
            try
            {
                // Only templates with TemplateStatus = 1 are offered; the query has no ORDER BY,
                // so the list follows whatever order the database returns.
                string selquery = "SELECT TemplName  FROM Templates Where TemplateStatus = 1 ";
                DataTable dt = Common.SelectMultipleString(selquery);
                cboxTransType.Items.Clear();
                // This blank item keeps index 0 valid when the query returns no rows; it is
                // replaced just below when rows exist.
                cboxTransType.Items.Add("");
                if (dt.Rows.Count > 0)
                {
                    cboxTransType.Items.Clear();
                    cboxTransType.Items.Add("---Select Template---");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Names are stored with apostrophes written as "&#39"; converting back for
                        // display means a stored "Staff&#39s Pay" shows as "Staff's Pay", and most
                        // later lookups turn the apostrophe back into "&#39" before querying.
                        cboxTransType.Items.Add(dt.Rows[i]["TemplName"].ToString().Replace("&#39", "'"));
                    }
                    
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10273]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }

        }

        /// <summary>
        /// Keeps groupBox2 (Excel path, start row, sheet index) enabled only while the Excel option
        /// is checked. Checking either radio button unchecks the other, so both CheckedChanged
        /// handlers run on every switch.
        /// </summary>
        private void rbbtnUploadExcelFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbbtnUploadExcelFile.Checked)
                {
                    groupBox2.Enabled = true;
                }
                else if (!rbbtnUploadExcelFile.Checked)
                {
                    // Emptying the Excel inputs on uncheck means a later switch back starts blank,
                    // and uploadbulkData's blank-field checks then demand fresh values instead of
                    // reusing stale ones.
                    txtExcelFilePath.Text = string.Empty;
                    txtSheetIndexExcel.Text = string.Empty;
                    txtStartRowExcel.Text = string.Empty;
                    groupBox2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10274]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Mirrors the Excel handler for the text option: checking enables groupBox1, unchecking
        /// empties txtTextFilePath and disables the box, so only the checked option ever holds a
        /// path.
        /// </summary>
        private void rbbtnUploadTextFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbbtnUploadTextFile.Checked)
                {
                    groupBox1.Enabled = true;
                }
                else if (!rbbtnUploadTextFile.Checked)
                {
                    txtTextFilePath.Text = string.Empty;
                    groupBox1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10275]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Lets the user pick a .txt file and stores its full path in the read-only
        /// txtTextFilePath; that path is the only state the later text readers use to find the
        /// file.
        /// </summary>
        private void btnBrowseTextFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filepath = string.Empty;
                string ext = string.Empty;

                // The filter only narrows what the dialog lists; a user can still type another
                // file name, which is why the extension is checked again below.
                OpenFileDialog archivo = new OpenFileDialog();
                archivo.FileName = string.Empty;
                archivo.Filter = "Text Files | *.txt;";
                if (archivo.ShowDialog() == DialogResult.OK)
                {
                    filepath = archivo.FileName;
                    // ToLowerInvariant makes the check case-insensitive, so "DATA.TXT" passes
                    // while "data.csv" reaches the 10277 message.
                    if (Path.GetExtension(filepath).ToLowerInvariant().CompareTo(".txt") == 0)
                    {
                        try
                        {
                            // Text set from code is not limited by the box's MaxLength, so long
                            // paths are kept in full.
                            txtTextFilePath.Text = filepath;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Please contact system administrator" , "FENNETIX [10276]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }

                    }
                    else
                    {
                        // On rejection the previously chosen path, if any, stays in the box.
                        MessageBox.Show("Please choose .txt file only.", "FENNETIX [10277]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10278]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Same flow as the text browser for .xls and .xlsx workbooks; ReadExcel later chooses its
        /// OLE DB provider from these same two extensions, so any other extension has to be refused
        /// here.
        /// </summary>
        private void btnBrowseExcelFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filepath = string.Empty;
                string ext = string.Empty;             

                OpenFileDialog archivo = new OpenFileDialog();
                archivo.FileName = string.Empty;
                archivo.Filter = "Excel Files | *.xls;*.xlsx;";
                if (archivo.ShowDialog() == DialogResult.OK)
                {
                    filepath = archivo.FileName;
                    ext = Path.GetExtension(filepath).ToLowerInvariant();
                    // A file such as "book.XLSX" passes because ext was lower-cased first.
                    if (ext.CompareTo(".xls") == 0 || ext.CompareTo(".xlsx") == 0)
                    {
                        try
                        {
                            txtExcelFilePath.Text = filepath;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Please contact system administrator", "FENNETIX [10279]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Please choose .xls or .xlsx file only.", "FENNETIX [10280]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10281]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Clear button: reloads the templates and empties every input. When SelectedIndex moves to
        /// 0 after the reload, the placeholder branch of cboxTransType_SelectedIndexChanged also
        /// unchecks both radio buttons and disables all group boxes, so the form ends in the same
        /// idle state as after loading.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloading picks up changes to the Templates table made since the form opened.
                LoadTranType();
                rbbtnUploadTextFile.Checked = true;
                txtNameExcel.Text = string.Empty;
                txtAmtExcel.Text = string.Empty;
                txtNameStarttext.Text = string.Empty;
                txtAmtStarttext.Text = string.Empty;
                
                txtNameEndtext.Text = string.Empty;
                txtAmtEndtext.Text = string.Empty;
                cboxTransType.SelectedIndex = 0;
                txtTextFilePath.Text = string.Empty;
                txtExcelFilePath.Text = string.Empty;
                txtStartRowExcel.Text = string.Empty;
                txtSheetIndexExcel.Text = string.Empty;
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10282]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }
        
        /// <summary>
        /// Cuts a fixed-width field out of s. Callers read only element [0], which is
        /// s.Substring(start, Math.Min(split, s.Length - start)) when s is longer than start, and
        /// an empty string otherwise. Example: s = "JOHN SMITH    000150000" (23 characters), split
        /// 10, start 0 gives "JOHN SMITH"; split 9, start 14 gives "000150000".
        /// </summary>
        private string[] SplitByLenght(string s, int split, int start)
        {
            List<string> chunks = new List<string>();
            // loop is at least 1, so element [0] always exists. A split of 0 throws
            // DivideByZeroException and a negative split makes Substring throw; either way the
            // caller's catch takes over.
            int loop = Math.Max(1, s.Length / split);
            for (int i = 0; i < loop; i++)
            {
                // Each pass takes its slice at the fixed offset start; the length is capped at
                // s.Length - start, so the cut never runs past the end of s.
                chunks.Add(s.Length > start ? s.Substring(start, Math.Min(split, s.Length - start)) : string.Empty);
            }
            // The remainder after loop * split characters is added as a last chunk. When split
            // exceeds s.Length, loop is 1 and Substring(split) throws, so every non-empty line
            // must be at least as long as each field width; for the 23-character example, a width
            // of 30 would throw.
            if (loop * split != s.Length)
            {
                chunks.Add(s.Substring(loop * split));
            }
            return chunks.ToArray();
        }

        /// <summary>
        /// Bulk text upload: reads the six field positions for the chosen template from Parameters,
        /// cuts each line of the file with ReadTextFile, converts names, amounts and particulars,
        /// and passes the rows to InsertExcelFileToDB. It relies on uploadbulkData having checked
        /// that a path was chosen.
        /// </summary>
        private void UploadTextFile()
        {
            try
            {
                // These seven columns are the shape InsertExcelFileToDB reads by name; RowNo must
                // stay an int because the writer casts it with (int) when recording errors.
                System.Data.DataTable maintable = new System.Data.DataTable();
                maintable.Columns.Add("RowNo", typeof(int));
                maintable.Columns.Add("Name", typeof(string));
                maintable.Columns.Add("ACNO", typeof(string));
                maintable.Columns.Add("BCode", typeof(string));
                maintable.Columns.Add("BRCode", typeof(string));
                maintable.Columns.Add("Amount", typeof(string));
                maintable.Columns.Add("Paticulars", typeof(string));


                string filepath = txtTextFilePath.Text;
                string ext = Path.GetExtension(filepath);


                // The apostrophe-to-"&#39" replacement matches how names are stored. TemplID goes
                // into the next query without quotes, as a number.
                string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + cboxTransType.Text.Replace("'", "&#39") + "' ");
                string selquery = "Select * From [Parameters] Where TemplID = " + TemplID + "  ";
                System.Data.DataTable dt = Common.SelectMultipleString(selquery);
                if (dt.Rows.Count > 0)
                {
                    // Positions are 1-based and inclusive: a Name from 1 to 10 means characters 1
                    // through 10, which ReadTextFile turns into width 10 at offset 0. All values
                    // arrive as text and are empty when the column is null.
                    string namestrlen = dt.Rows[0]["CharLeng_Name_From_Text"].ToString();
                    string nameendlen = dt.Rows[0]["CharLeng_Name_To_Text"].ToString();
                    string accstrlen = dt.Rows[0]["CharLeng_ACNo_From_Text"].ToString();
                    string accendlen = dt.Rows[0]["CharLeng_ACNo_To_Text"].ToString();
                    string bcodestrlen = dt.Rows[0]["CharLeng_BCode_From_Text"].ToString();
                    string bcodeendlen = dt.Rows[0]["CharLeng_BCode_To_Text"].ToString();
                    string brcodestrlen = dt.Rows[0]["CharLeng_BRCode_From_Text"].ToString();
                    string brcodeendlen = dt.Rows[0]["CharLeng_BRCode_To_Text"].ToString();
                    string amtstrlen = dt.Rows[0]["CharLeng_Amt_From_Text"].ToString();
                    string amtendlen = dt.Rows[0]["CharLeng_Amt_To_Text"].ToString();
                    string paticstrlen = dt.Rows[0]["CharLeng_Paticulars_From_Text"].ToString();
                    string paticendlen = dt.Rows[0]["CharLeng_Paticulars_To_Text"].ToString();

                    // A stored 0 would give an offset of -1 or a width of zero or less, so it is
                    // refused. An empty setting passes these checks; Convert.ToInt32 on it then
                    // throws inside ReadTextFile, which shows 10298 and returns null. Non-numeric
                    // text throws here and reaches the 10295 catch.
                    if (!string.IsNullOrEmpty(namestrlen) && Convert.ToInt32(namestrlen) == 0)
                    {
                        MessageBox.Show("Start length of \"Name\" should be grater then zero for bulk transaction.", "FENNETIX [10283]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(nameendlen) && Convert.ToInt32(nameendlen) == 0)
                    {
                        MessageBox.Show("End length of \"Name\" should be grater then zero for bulk transaction.", "FENNETIX [10284]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(accstrlen) && Convert.ToInt32(accstrlen) == 0)
                    {
                        MessageBox.Show("Start length of \"Account No\" should be grater then zero for bulk transaction.", "FENNETIX [10285]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(accendlen) && Convert.ToInt32(accendlen) == 0)
                    {
                        MessageBox.Show("End length of \"Account No\" should be grater then zero for bulk transaction.", "FENNETIX [10286]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(bcodestrlen) && Convert.ToInt32(bcodestrlen) == 0)
                    {
                        MessageBox.Show("Start length of \"Bank code\" should be grater then zero for bulk transaction.", "FENNETIX [10287]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(bcodeendlen) && Convert.ToInt32(bcodeendlen) == 0)
                    {
                        MessageBox.Show("End length of \"Bank code\" should be grater then zero for bulk transaction.", "FENNETIX [10288]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }

                    if (!string.IsNullOrEmpty(brcodestrlen) && Convert.ToInt32(brcodestrlen) == 0)
                    {
                        MessageBox.Show("Start length of \"Branch code\" should be grater then zero for bulk transaction.", "FENNETIX [10289]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(brcodeendlen) && Convert.ToInt32(brcodeendlen) == 0)
                    {
                        MessageBox.Show("End length of \"Branch code\" should be grater then zero for bulk transaction.", "FENNETIX [10290]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(amtstrlen) && Convert.ToInt32(amtstrlen) == 0)
                    {
                        MessageBox.Show("Start length of \"Amount\" should be grater then zero for bulk transaction.", "FENNETIX [10291]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    if (!string.IsNullOrEmpty(amtendlen) && Convert.ToInt32(amtendlen) == 0)
                    {
                        MessageBox.Show("End length of \"Amount\" should be grater then zero for bulk transaction.", "FENNETIX [10292]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    // Particulars are optional. Convert.ToInt32 is only a format check whose
                    // result is discarded; an empty setting becomes "0", which ReadTextFile and
                    // the loop below both read as "no particulars field".
                    if(!string.IsNullOrEmpty(paticstrlen))
                    {
                        int tmp = Convert.ToInt32(paticstrlen);
                    }
                    else
                    {
                        paticstrlen = "0";
                    }
                    if(!string.IsNullOrEmpty(paticendlen))
                    {
                        int tmp = Convert.ToInt32(paticendlen);
                    }
                    else
                    {
                        paticendlen = "0";
                    }

                    // ReadTextFile reads the file named in txtTextFilePath and returns one row per
                    // non-empty line, with the six fields in column order 0 to 5.
                    System.Data.DataTable dtTemp = ReadTextFile(filepath, ext, namestrlen, nameendlen, accstrlen,
                        accendlen, bcodestrlen, bcodeendlen, brcodestrlen, brcodeendlen, amtstrlen, amtendlen, paticstrlen, paticendlen);
                    // null means ReadTextFile already showed its own message, so nothing more is
                    // said here.
                    if (dtTemp == null)
                    {
                        return;
                    }
                    if (dtTemp.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                        {
                            // Apostrophes in names are encoded the same way as template names.
                            string Name = dtTemp.Rows[j][0].ToString().Replace("'", "&#39");
                            string ACNO = dtTemp.Rows[j][1].ToString();
                            string BCode = dtTemp.Rows[j][2].ToString();
                            string BrCode = dtTemp.Rows[j][3].ToString();
                            string Amount = string.Empty;
                            // radWithout, checked by default, keeps the amount text as cut from
                            // the line; "With Decimal" parses it and formats two places, so "1500"
                            // becomes "1500.00". decimal.Parse follows the current culture and
                            // throws on text such as "15O0", which the outer catch reports as
                            // 10295; an empty amount stays empty in that mode.
                            if (radWithout.Checked)
                            {
                                Amount = dtTemp.Rows[j][4].ToString();
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(dtTemp.Rows[j][4].ToString()))
                                {
                                    Amount = decimal.Parse(dtTemp.Rows[j][4].ToString()).ToString("F2");
                                }
                            }
                            
                            string Paticulars = string.Empty;
                            // With either particulars position at 0 the line has no particulars
                            // field, so every row takes the template's Remarks text instead,
                            // looked up once per row.
                            if (Convert.ToInt32(paticendlen) == 0 || Convert.ToInt32(paticstrlen) == 0)
                            {
                                Paticulars = Common.SelectSingleString("SELECT Remarks FROM Templates Where TemplID=" + TemplID + ";");
                            }
                            else
                            {
                                Paticulars = dtTemp.Rows[j][5].ToString();
                            }
                            
                            
                            // RowNo j + 1 counts non-empty lines, not physical lines, so a blank
                            // line in the file shifts the numbers shown in later error reports.
                            maintable.Rows.Add(j + 1, Name, ACNO, BCode, BrCode, Amount, Paticulars);

                        }
                        // The extension, for example ".txt", is stored as FileType on every row;
                        // comments get the same "&#39" encoding as names.
                        InsertExcelFileToDB(maintable, ext, cboxTransType.Text.Replace("'", "&#39"), txtComments.Text.Replace("'","&#39"));
                    }
                    else
                    {
                        MessageBox.Show("There is no data in text file.", "FENNETIX [10293]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }

                }
                else
                {
                    // No Parameters row means the template has no field layout, so nothing can be
                    // read.
                    MessageBox.Show("Please set parameters.", "FENNETIX [10294]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                }
                
               
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10295]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }

        }

        /// <summary>
        /// Writes one UploadGenCommFile summary row for the chosen template: it totals the Amount
        /// column of maintable and, for a "percentage" commission type, stores total × percentage /
        /// 100. The other Parameters values are copied across as they are.
        /// </summary>
        private void InsertTextACCTransaction(DataTable maintable)
        {
            try
            {
                decimal AmountTotal = 0;
                string CommisionValue = string.Empty;
                string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + cboxTransType.Text + "' ");
                string selquery = "Select * From [Parameters] Where TemplID = " + TemplID + "  ";
                System.Data.DataTable dt = Common.SelectMultipleString(selquery);
                if (dt.Rows.Count > 0)
                {
                    if (maintable.Rows.Count > 0)
                    {
                        for (int j = 0; j < maintable.Rows.Count; j++)
                        {
                            // decimal.Parse throws on an empty or non-numeric amount, which ends
                            // the method in the 10297 catch before anything is inserted.
                            AmountTotal += decimal.Parse(maintable.Rows[j]["Amount"].ToString());
                        }

                    }
                    string ComsnType = dt.Rows[0]["ComsnType"].ToString();
                    // Only ComsnType "percentage" sets a value; a 10000 total at a percentage of
                    // 1.5 gives 150.000. Any other type leaves CommisionValue empty.
                    if (ComsnType == "percentage")
                    {
                        string ComsnPercentage = dt.Rows[0]["ComsnPercentage"].ToString();
                        CommisionValue = ((AmountTotal * (Convert.ToDecimal(ComsnPercentage) / 100))).ToString();
                    }
                    // The remaining settings are inserted inside quotes as text; only CommPer goes
                    // in unquoted, so it has to hold a number.
                    string SlipCode = dt.Rows[0]["SlipTransCode"].ToString();
                    string DefaultAccNo = dt.Rows[0]["OtherBankAcNo"].ToString();
                    string CommAccNo = dt.Rows[0]["CommACNo"].ToString();
                    string OrgBranch = dt.Rows[0]["OrigBranch"].ToString();
                    string OrgCustomer = dt.Rows[0]["OrigCustomer"].ToString();
                    string AccType = dt.Rows[0]["DebitCredit"].ToString();
                    string CommPer = dt.Rows[0]["ComsnPercentage"].ToString();
                    string CommVal = CommisionValue;

                    // The new ID is computed inside the INSERT as one more than the current
                    // maximum, falling back to 1 when the maximum is null on an empty table.
                    Common.ExecuteStatement("INSERT INTO UploadGenCommFile (ID,TemplID, SlipCode, DefaultAccNo, CommAccNo,OrgBranch,OrgCustomer,AccType,CommType,CommPer,CommVal) VALUES ((select IFNULL(MAX(ID) + 1,1) from UploadGenCommFile), " + TemplID + ", '" + SlipCode + "', '" + DefaultAccNo + "', '" + CommAccNo + "', '" + OrgBranch + "', '" + OrgCustomer + "', '" + AccType + "', '" + ComsnType + "', " + CommPer + ", '" + CommVal + "' );");
                    MessageBox.Show("Uploded successfully.", "FENNETIX [10296]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    ClearFeild();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10297]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }
        
        /// <summary>
        /// Template-mode variant of ReadTextFile: cuts only the employee ID and amount fields from
        /// each non-empty line of the file in txtTextFilePath, at the 1-based positions typed on
        /// the form. It has no catch of its own, so cutting or conversion errors reach
        /// UploadTemplTextFile, which reports them as an invalid character length.
        /// </summary>
        public DataTable ReadTemplTextFile(string fileName, string fileExt, string namestrlen, string nameendlen, string amtstrlen, string amtendlen)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            string[] arrCon = null;

            //Lines the array, maintain lines Text
            string[] lineOfText = File.ReadAllLines(txtTextFilePath.Text);
            // Joining all lines makes a string that starts with the first line, so the header cut
            // below takes the first line's field values as column names.
            string joinall = string.Join("", lineOfText);

            if (lineOfText.Length != 0)
            {
                string[] strHeaderTemp = new string[2];

                // With Employee ID positions 1 to 6 the width is 6 - 1 + 1 = 6 and the offset 0.
                // Column names only label the table, since rows are filled by index; but if both
                // cuts hold the same non-empty text, Columns.Add throws DuplicateNameException.
                strHeaderTemp[0] = SplitByLenght(joinall, Convert.ToInt32(nameendlen) - Convert.ToInt32(namestrlen) + 1, Convert.ToInt32(namestrlen) - 1)[0].Trim();
                strHeaderTemp[1] = SplitByLenght(joinall, Convert.ToInt32(amtendlen) - Convert.ToInt32(amtstrlen) + 1, Convert.ToInt32(amtstrlen) - 1)[0].Trim();

                arrCon = strHeaderTemp;
                foreach (string headerText in arrCon)
                    dt.Columns.Add(headerText);
            }

            //Each rows the data Fills from text file.
            for (int lineCount = 0; lineCount < lineOfText.Length; lineCount++)
            {
                // Empty lines are skipped. The first line is not, so it is both the source of the
                // column names and the first data row.
                if (!String.IsNullOrEmpty(lineOfText[lineCount]))
                {
                    DataRow dr = dt.NewRow();
                    string[] strTemp = new string[2];

                    string[] strRow = lineOfText[lineCount].Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string joinall3 = string.Join("", strRow);

                    strTemp[0] = SplitByLenght(joinall3, Convert.ToInt32(nameendlen) - Convert.ToInt32(namestrlen) + 1, Convert.ToInt32(namestrlen) - 1)[0].Trim();
                    strTemp[1] = SplitByLenght(joinall3, Convert.ToInt32(amtendlen) - Convert.ToInt32(amtstrlen) + 1, Convert.ToInt32(amtstrlen) - 1)[0].Trim();

                    // The bound on arrCon.Length keeps the copy within the two columns created
                    // above.
                    for (int i = 0; i < strTemp.Length && i < arrCon.Length; i++)
                        dr[i] = strTemp[i];

                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Bulk-mode reader: returns one row per non-empty line of the file in txtTextFilePath,
        /// with six columns in the order name, account number, bank code, branch code, amount,
        /// particulars. Each field is cut at its 1-based inclusive positions and trimmed. Any
        /// failure, including an empty position setting, shows message 10298 and returns null.
        /// </summary>
        public DataTable ReadTextFile(string fileName, string fileExt, string namestrlen, string nameendlen, string accstrlen,
            string accendlen, string bcodestrlen, string bcodeendlen, string brcodestrlen, string brcodeendlen,
            string amtstrlen, string amtendlen, string paticularsstrlen, string paticularsendlen)
        {
            try
            {


                System.Data.DataTable dt = new System.Data.DataTable();
                string[] arrCon = null;

                //Lines the array, maintain lines Text
                string[] lineOfText = File.ReadAllLines(txtTextFilePath.Text);
                // As in ReadTemplTextFile, the joined text starts with the first line, so column
                // names come from that line's field values; an empty file leaves a table with no
                // columns or rows, which the caller reports as having no data.
                string joinall = string.Join("", lineOfText);

                if (lineOfText.Length != 0)
                {
                    string[] strHeaderTemp = new string[6];

                    strHeaderTemp[0] = SplitByLenght(joinall, Convert.ToInt32(nameendlen) - Convert.ToInt32(namestrlen) + 1, Convert.ToInt32(namestrlen) - 1)[0].Trim();
                    strHeaderTemp[1] = SplitByLenght(joinall, Convert.ToInt32(accendlen) - Convert.ToInt32(accstrlen) + 1, Convert.ToInt32(accstrlen) - 1)[0].Trim();
                    strHeaderTemp[2] = SplitByLenght(joinall, Convert.ToInt32(bcodeendlen) - Convert.ToInt32(bcodestrlen) + 1, Convert.ToInt32(bcodestrlen) - 1)[0].Trim();
                    strHeaderTemp[3] = SplitByLenght(joinall, Convert.ToInt32(brcodeendlen) - Convert.ToInt32(brcodestrlen) + 1, Convert.ToInt32(brcodestrlen) - 1)[0].Trim();
                    strHeaderTemp[4] = SplitByLenght(joinall, Convert.ToInt32(amtendlen) - Convert.ToInt32(amtstrlen) + 1, Convert.ToInt32(amtstrlen) - 1)[0].Trim();

                    // Particulars are cut only when both positions are non-zero; UploadTextFile
                    // has already turned blank settings into "0".
                    if (Convert.ToInt32(paticularsendlen) != 0 && Convert.ToInt32(paticularsstrlen) != 0)
                    {
                        strHeaderTemp[5] = SplitByLenght(joinall, Convert.ToInt32(paticularsendlen) - Convert.ToInt32(paticularsstrlen) + 1, Convert.ToInt32(paticularsstrlen) - 1)[0].Trim();
                    }
                    else
                    {
                        // A fixed name fills the sixth header when there is no particulars field.
                        // If any two header cuts hold the same non-empty text, Columns.Add throws
                        // DuplicateNameException and the catch below returns null.
                        strHeaderTemp[5] = "Test";
                    }

                    arrCon = strHeaderTemp;
                    foreach (string headerText in arrCon)
                        dt.Columns.Add(headerText);
                }

                //Each rows the data Fills from text file.
                for (int lineCount = 0; lineCount < lineOfText.Length; lineCount++)
                {
                    if (!String.IsNullOrEmpty(lineOfText[lineCount]))
                    {
                        DataRow dr = dt.NewRow();
                        string[] strTemp = new string[6];

                        string[] strRow = lineOfText[lineCount].Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        string joinall3 = string.Join("", strRow);

                        // Every line is cut with the same positions as the header, so a line
                        // shorter than the widest field makes SplitByLenght throw and the whole
                        // read ends in the 10298 catch.
                        strTemp[0] = SplitByLenght(joinall3, Convert.ToInt32(nameendlen) - Convert.ToInt32(namestrlen) + 1, Convert.ToInt32(namestrlen) - 1)[0].Trim();
                        strTemp[1] = SplitByLenght(joinall3, Convert.ToInt32(accendlen) - Convert.ToInt32(accstrlen) + 1, Convert.ToInt32(accstrlen) - 1)[0].Trim();
                        strTemp[2] = SplitByLenght(joinall3, Convert.ToInt32(bcodeendlen) - Convert.ToInt32(bcodestrlen) + 1, Convert.ToInt32(bcodestrlen) - 1)[0].Trim();
                        strTemp[3] = SplitByLenght(joinall3, Convert.ToInt32(brcodeendlen) - Convert.ToInt32(brcodestrlen) + 1, Convert.ToInt32(brcodestrlen) - 1)[0].Trim();
                        strTemp[4] = SplitByLenght(joinall3, Convert.ToInt32(amtendlen) - Convert.ToInt32(amtstrlen) + 1, Convert.ToInt32(amtstrlen) - 1)[0].Trim();

                        if (Convert.ToInt32(paticularsendlen) != 0 && Convert.ToInt32(paticularsstrlen) != 0)
                        {
                            strTemp[5] = SplitByLenght(joinall3, Convert.ToInt32(paticularsendlen) - Convert.ToInt32(paticularsstrlen) + 1, Convert.ToInt32(paticularsstrlen) - 1)[0].Trim();
                        }
                        else
                        {
                            // Rows get the same fixed text in the sixth column; UploadTextFile
                            // ignores it in that case and uses the template's Remarks instead.
                            strTemp[5] = "Test";
                        }

                        for (int i = 0; i < strTemp.Length && i < arrCon.Length; i++)
                            dr[i] = strTemp[i];

                        dt.Rows.Add(dr);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                // Returning null tells UploadTextFile to stop quietly, since this message has
                // already been shown.
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10298]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return null;
            }
        }
        
        /// <summary>
        /// Row-by-row writer for the UploadFile table. It checks every row first, stopping at the
        /// first failure with a message, and only then inserts rows one SQL statement at a time.
        /// The Yes/No/Cancel prompt about existing payments decides whether earlier rows are kept
        /// (No), removed (Yes) or the call ends (Cancel).
        /// </summary>
        private void InsertTextFileToDB(DataTable table, string extension, string TemplName ,string comments)
        {
            try
            {
                // EscapeSqlValue doubles apostrophes for the SQL literal; TemplName may already
                // carry "&#39" from its caller.
                string Templateid = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + EscapeSqlValue(TemplName) + "' ");
                if (table.Rows.Count > 0)
                {
                    string selquery1 = "Select * From UploadFile ";
                    // Any existing row in UploadFile counts as an earlier payment and triggers the
                    // prompt.
                    System.Data.DataTable dt1 = Common.SelectMultipleString(selquery1);
                    if (dt1.Rows.Count > 0)
                    {
                        DialogResult dret = MessageBox.Show(dt1.Rows.Count.ToString() + " Payments already made.....Do you want to clear all payments?", "FENNETIX [10299]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        if (dret == DialogResult.No)
                        {
                            if (table.Rows.Count > 0)
                            {
                                // The two loops separate checking from writing: in the No branch a
                                // row that fails a check stops the method before any insert is
                                // made.
                                for (int j = 0; j < table.Rows.Count; j++)
                                {
                                    if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                    {
                                        MessageBox.Show("Name cannot be empty.", "FENNETIX [10395]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                    {
                                        MessageBox.Show("Account no cannot be empty.", "FENNETIX [10397]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    // Account numbers are limited to 12 characters, counted here
                                    // as given with spaces included; InsertExcelFileToDB counts
                                    // them after removing spaces.
                                    if (table.Rows[j]["ACNO"].ToString().Length> 12)
                                    {
                                        MessageBox.Show("Maximum of 12 characters has been exceeded for the account no :  " + table.Rows[j]["ACNO"].ToString() + ".", "FENNETIX [10398]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    string val = table.Rows[j]["BCode"].ToString();
                                    // A bank code counts as known when the Banks table returns a
                                    // non-empty BName for it.
                                    string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                    if (string.IsNullOrEmpty(name))
                                    {
                                        MessageBox.Show(" " + table.Rows[j]["BCode"].ToString() + " Bank code not in the master table, Please add to database.", "FENNETIX [10400]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    string bval = table.Rows[j]["BRCode"].ToString();                                    
                                    // Branch codes are compared as three digits, so "7" is looked
                                    // up as "007"; the branch must also belong to the row's bank
                                    // code.
                                    bval = bval.PadLeft(3, '0');
                                    string brname = Common.SelectSingleString("Select BRName From Branches Where BRCode = '" + EscapeSqlValue(bval) + "' AND BCode IN('"+EscapeSqlValue(val.Trim())+"')");
                                    if (string.IsNullOrEmpty(brname))
                                    {
                                        MessageBox.Show(" " + table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() + " - " + table.Rows[j]["BRCode"].ToString()  + " Branch code not in the master table, Please add to database.", "FENNETIX [10401]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    
                                }
                                for (int j = 0; j < table.Rows.Count; j++)
                                {
                                    string Name = string.Empty;
                                    string tblName = table.Rows[j]["Name"].ToString();
                                    // Names longer than 20 characters are cut to their first 20
                                    // before insert.
                                    if(tblName.Length > 20)
                                    {
                                        Name = tblName.Substring(0, 20);
                                    }
                                    else
                                    {
                                        Name = tblName;
                                    }
                                    decimal Amount = 0 ;
                                    if(!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                    {
                                        // Amounts are not part of the checks above, so a
                                        // non-numeric amount throws here, after the earlier rows
                                        // of this loop were inserted, and ends in the 10302 catch.
                                        Amount = Convert.ToDecimal(table.Rows[j]["Amount"].ToString().Trim());
                                    }
                                    else
                                    {
                                        Amount = 0;
                                    }
                                    // Each new ID is one more than the first ID of the descending
                                    // query, read again for every row so that it follows the row
                                    // just inserted.
                                    int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC ") + 1;
                                    Common.ExecuteStatement("Insert Into UploadFile (ID,TemplID,FileType,Name,AcNo,BCode,BRCode,Amount, Paticulars,Comments) Values ( " + upfId + "," + Templateid + ",'" + EscapeSqlValue(extension) + "','" + EscapeSqlValue(Name) + "','" + EscapeSqlValue(table.Rows[j]["ACNO"].ToString()) + "','" +
                                        EscapeSqlValue(table.Rows[j]["BCode"].ToString()) + "','" + EscapeSqlValue(table.Rows[j]["BrCode"].ToString().PadLeft(3, '0')) + "'," + Amount.ToString() + ",'" +
                                        EscapeSqlValue(table.Rows[j]["Paticulars"].ToString()) + "', '" + EscapeSqlValue(comments) +"')");
                                    // This statement has no WHERE clause, so it sets Comments on
                                    // every UploadFile row, including rows kept from earlier
                                    // uploads.
                                    Common.ExecuteStatement("Update UploadFile SET Comments  = '" + EscapeSqlValue(comments) + "'");
                                }
                            }
                        }
                        else if (dret == DialogResult.Yes)
                        {
                            // In the Yes branch both UploadFile and RecordUploadErrors are emptied
                            // before the rows are checked.
                            Common.ExecuteStatement("DELETE FROM UploadFile");
                            Common.ExecuteStatement("DELETE FROM RecordUploadErrors");
                            if (table.Rows.Count > 0)
                            {
                                for (int j = 0; j < table.Rows.Count; j++)
                                {
                                    if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                    {
                                        MessageBox.Show("Name cannot be empty.", "FENNETIX [10395]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                    {
                                        MessageBox.Show("Account no cannot be empty.", "FENNETIX [10397]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    if (table.Rows[j]["ACNO"].ToString().Length>12)
                                    {
                                        MessageBox.Show("Maximum of 12 characters has been exceeded for the account no :  " + table.Rows[j]["ACNO"].ToString() + ".", "FENNETIX [10398]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }
                                    string val = table.Rows[j]["BCode"].ToString();

                                    string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                    if (string.IsNullOrEmpty(name))
                                    {
                                        MessageBox.Show(" " + table.Rows[j]["BCode"].ToString() + " Bank code not in the master table, Please add to database.", "FENNETIX [10400]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        return;
                                    }
                                    string bval = table.Rows[j]["BRCode"].ToString();
                                    bval = bval.PadLeft(3, '0');
                                    string brname = Common.SelectSingleString("Select BRName From Branches Where BRCode = '" + EscapeSqlValue(bval) + "' AND BCode IN('"+EscapeSqlValue(val.Trim())+"')");
                                    if (string.IsNullOrEmpty(brname))
                                    {
                                        MessageBox.Show(" " + table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() + " - " + table.Rows[j]["BRCode"].ToString() + " Branch code not in the master table, Please add to database.", "FENNETIX [10401]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";                                        
                                        return;
                                    }

                                }
                                    for (int j = 0; j < table.Rows.Count; j++)
                                {
                                   
                                    string Name = string.Empty;
                                    string tblName = table.Rows[j]["Name"].ToString();
                                    if (tblName.Length > 20)
                                    {
                                        Name = tblName.Substring(0, 20);
                                    }
                                    else
                                    {
                                        Name = tblName;
                                    }
                                    decimal Amount = 0;
                                    if (!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                    {
                                        Amount = Convert.ToDecimal(table.Rows[j]["Amount"].ToString().Trim());
                                    }
                                    else
                                    {
                                        Amount = 0;
                                    }
                                    int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC ") + 1;
                                    Common.ExecuteStatement("Insert Into UploadFile (ID,TemplID,FileType,Name,AcNo,BCode,BRCode,Amount, Paticulars,Comments) Values (" + upfId + "," + Templateid + ",'" + EscapeSqlValue(extension) + "','" + EscapeSqlValue(Name) + "','" + EscapeSqlValue(table.Rows[j]["ACNO"].ToString()) + "','" +
                                        EscapeSqlValue(table.Rows[j]["BCode"].ToString()) + "','" + EscapeSqlValue(table.Rows[j]["BrCode"].ToString().PadLeft(3, '0')) + "'," + Amount.ToString() + ",'" +
                                        EscapeSqlValue(table.Rows[j]["Paticulars"].ToString()) + "', '" + EscapeSqlValue(comments) + "')");
                                    Common.ExecuteStatement("Update UploadFile SET Comments  = '" + EscapeSqlValue(comments) + "'");
                                }
                            }
                        }
                        else if (dret == DialogResult.Cancel)
                        {
                            // Cancel, or closing the prompt, ends the call without writing and
                            // without the success message.
                            return;
                        }

                        // Both No and Yes reach this message only after every row passed its
                        // checks, since a failed check returns earlier.
                        MessageBox.Show("Uploded Successfully.", "FENNETIX [10300]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        ClearFeild();
                        return;
                    }
                    else
                    {
                        // No earlier payments exist, so the rows are checked and inserted without
                        // a prompt.
                        if (table.Rows.Count > 0)
                        {
                            for (int j = 0; j < table.Rows.Count; j++)
                            {
                                if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                {
                                    MessageBox.Show("Name cannot be empty.", "FENNETIX [10395]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";                                    
                                    return;
                                }
                                if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                {
                                    MessageBox.Show("Account no cannot be empty.", "FENNETIX [10397]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";                                    
                                    return;
                                }
                                if (table.Rows[j]["ACNO"].ToString().Length>12)
                                {
                                    MessageBox.Show("Maximum of 12 characters has been exceeded for the account no :  " + table.Rows[j]["ACNO"].ToString() + ".", "FENNETIX [10398]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";                                    
                                    return;
                                }
                                string val = table.Rows[j]["BCode"].ToString();
                                string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                if (string.IsNullOrEmpty(name))
                                {
                                    MessageBox.Show(" " + table.Rows[j]["BCode"].ToString() + " Bank code not in the master table, Please add to database.", "FENNETIX [10400]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";                                    
                                    return;
                                }
                                string bval = table.Rows[j]["BRCode"].ToString();
                                bval = bval.PadLeft(3, '0');
                                string brname = Common.SelectSingleString("Select BRName From Branches Where BRCode = '" + EscapeSqlValue(bval) + "' AND BCode IN('"+EscapeSqlValue(val.Trim())+"')");
                                if (string.IsNullOrEmpty(brname))
                                {
                                    MessageBox.Show(" " + table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() + " - " + table.Rows[j]["BRCode"].ToString() + " Branch code not in the master table, Please add to database.", "FENNETIX [10401]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";                                    
                                    return;
                                }

                            }
                            for (int j = 0; j < table.Rows.Count; j++)
                            {
                                string Name = string.Empty;
                                string tblName = table.Rows[j]["Name"].ToString();
                                if (tblName.Length > 20)
                                {
                                    Name = tblName.Substring(0, 20);
                                }
                                else
                                {
                                    Name = tblName;
                                }
                                decimal Amount = 0 ;
                                if(!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                {
                                    Amount =Convert.ToDecimal(table.Rows[j]["Amount"].ToString().Trim());
                                }
                                else
                                {
                                    Amount =  0;
                                }
                                int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC ") + 1;
                                Common.ExecuteStatement("Insert Into UploadFile (ID,TemplID,FileType,Name,AcNo,BCode,BRCode,Amount,Paticulars,Comments) Values (" + upfId + "," + Templateid + ",'" + EscapeSqlValue(extension) + "','" + EscapeSqlValue(Name) + "','" + EscapeSqlValue(table.Rows[j]["ACNO"].ToString()) + "','" +
                                    EscapeSqlValue(table.Rows[j]["BCode"].ToString()) + "','" + EscapeSqlValue(table.Rows[j]["BrCode"].ToString().PadLeft(3, '0')) + "'," + Amount.ToString() + ",'" +
                                    EscapeSqlValue(table.Rows[j]["Paticulars"].ToString()) + "', '" + EscapeSqlValue(comments) + "')");
                            }

                            MessageBox.Show("Uploded Successfully.", "FENNETIX [10301]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            ClearFeild();
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10302]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }

        }

        /// <summary>
        /// Checks the inputs for a bulk template and starts the text or Excel upload. The two radio
        /// buttons share one container, so at most one of the two blocks runs.
        /// </summary>
        private void uploadbulkData()
        {
            try
            {
                if (rbbtnUploadTextFile.Checked)
                {
                    // Only the path is checked here; the field positions come from the Parameters
                    // table inside UploadTextFile.
                    if (!string.IsNullOrEmpty(txtTextFilePath.Text.Trim()))
                    {
                        UploadTextFile();
                    }
                    else
                    {
                        MessageBox.Show("File path is reqiured.", "FENNETIX [10303]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";                        
                        return;
                    }
                }
                // The Excel route needs a start row and a sheet index as well as a path.
                if (rbbtnUploadExcelFile.Checked)
                {
                    if (!string.IsNullOrEmpty(txtExcelFilePath.Text.Trim()))
                    {
                        if (string.IsNullOrEmpty(txtStartRowExcel.Text.Trim()))
                        {
                            MessageBox.Show("Start row is reqiured.", "FENNETIX [10304]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            return;
                        }
                        if (string.IsNullOrEmpty(txtSheetIndexExcel.Text.Trim()))
                        {
                            MessageBox.Show("Sheet index is reqiured.", "FENNETIX [10305]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            return;
                        }
                        // The refusal needs both values to be zero or less; a single zero passes
                        // here and is caught later in UploadExcelFile, as 10326 for sheet 0 or
                        // 10332 for start row 0.
                        if (int.Parse(txtStartRowExcel.Text.Trim()) <= 0 && int.Parse(txtSheetIndexExcel.Text.Trim()) <= 0)
                        {
                            MessageBox.Show("Start row and Sheet index cannot be zero.", "FENNETIX [10306]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            return;
                        }
                        UploadExcelFile();
                    }
                    else
                    {
                        MessageBox.Show("File path is reqiured.", "FENNETIX [10307]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10308]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Checks the inputs for a non-bulk template, where the form itself says where the employee
        /// ID and amount sit, then starts the text or Excel merge upload.
        /// </summary>
        private void uploadtemplateData()
        {
            try
            {
                if (rbbtnUploadTextFile.Checked)
                {
                    if (!string.IsNullOrEmpty(txtTextFilePath.Text.Trim()))
                    {
                        // Each missing position shows its own message and moves focus to the empty
                        // box. Zero values are not refused here; ReadTemplTextFile then fails on
                        // the offset of -1 and UploadTemplTextFile reports an invalid character
                        // length.
                        if (string.IsNullOrEmpty(txtNameStarttext.Text.Trim()))
                        {
                            MessageBox.Show("Please enter Start Length for Employee ID.", "FENNETIX [10309]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtNameStarttext.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(txtNameEndtext.Text.Trim()))
                        {
                            MessageBox.Show("Please enter End Length for Employee ID.", "FENNETIX [10310]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtNameEndtext.Focus();
                            return;
                        }
                        
                        if (string.IsNullOrEmpty(txtAmtStarttext.Text.Trim()))
                        {
                            MessageBox.Show("Please enter Start Length for Amount.", "FENNETIX [10311]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtAmtStarttext.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(txtAmtEndtext.Text.Trim()))
                        {
                            MessageBox.Show("Please enter End Length for Amount.", "FENNETIX [10312]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtAmtEndtext.Focus();
                            return;
                        }

                        UploadTemplTextFile();
                    }
                    else
                    {
                        MessageBox.Show("Text file path is reqiured. ", "FENNETIX [10313]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";                        
                        return;
                    }
                }
                if (rbbtnUploadExcelFile.Checked)
                {
                    if (!string.IsNullOrEmpty(txtExcelFilePath.Text.Trim()))
                    {
                        // Column numbers are 1-based; a 0 is not refused here, and the resulting
                        // index of -1 is reported by UploadTemplateExcelFile as invalid column
                        // numbers.
                        if (string.IsNullOrEmpty(txtNameExcel.Text.Trim()))
                        {
                            MessageBox.Show("Please enter column number for Employee ID.", "FENNETIX [10314]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtNameExcel.Focus();
                            return;
                        }
                        
                        if (string.IsNullOrEmpty(txtAmtExcel.Text.Trim()))
                        {
                            MessageBox.Show("Please enter column number for Amount.", "FENNETIX [10315]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtAmtExcel.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(txtStartRowExcel.Text.Trim()))
                        {
                            MessageBox.Show("Please enter Start Row No.", "FENNETIX [10316]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtStartRowExcel.Focus();
                            return;
                        }
                        // Unlike the bulk route, start row and sheet number are each required to
                        // be greater than zero on their own.
                        if(Convert.ToInt32(txtStartRowExcel.Text.Trim()) <= 0)
                        {
                            MessageBox.Show("Start Row No should be greater than '0'.", "FENNETIX [10317]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            txtStartRowExcel.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(txtSheetIndexExcel.Text.Trim()))
                        {
                            MessageBox.Show("Please enter Sheet No.", "FENNETIX [10318]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            txtSheetIndexExcel.Focus();
                            return;
                        }
                        if (Convert.ToInt32(txtSheetIndexExcel.Text.Trim()) <= 0)
                        {
                            MessageBox.Show("Sheet No should be greater than '0'.", "FENNETIX [10319]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            txtSheetIndexExcel.Focus();
                            return;
                        }

                        UploadTemplateExcelFile();
                    }
                    else
                    {
                        MessageBox.Show("Excel file Path is reqiured.", "FENNETIX [10320]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";                        
                        return;
                    }
                }

                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10321]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }
        
        /// <summary>
        /// Routes the upload by the chosen template's TemplateType: "bulk" uses the stored
        /// Parameters layout, any other value the template merge route. Index 0 is the placeholder,
        /// so SelectedIndex &gt; 0 means a real template is chosen.
        /// </summary>
        private void btnUploadTransaction_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboxTransType.SelectedIndex > 0)
                {
                    // The comparison is exact, so any value other than "bulk", including "Bulk",
                    // takes the template route.
                    if (Common.SelectSingleString("Select TemplateType From Templates Where TemplName= '" + cboxTransType.Text.Replace("'", "&#39") + "' ") == "bulk")
                    {
                        uploadbulkData();
                    }
                    else
                    {
                        uploadtemplateData();
                    }
                }
                else
                {
                    MessageBox.Show("Template name is reqiured.", "FENNETIX [10322]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10323]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Excel counterpart of InsertTextACCTransaction: the same amount total and percentage
        /// commission, but the next ID is read first with its own query instead of inside the
        /// INSERT.
        /// </summary>
        private void InsertExcelACCTransaction(DataTable maintable)
        {
            try
            {
                decimal AmountTotal = 0;
                string CommisionValue = string.Empty;
                string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + cboxTransType.Text + "' ");
                string selquery = "Select * From [Parameters] Where TemplID = " + TemplID + "  ";
                System.Data.DataTable dt = Common.SelectMultipleString(selquery);
                if (dt.Rows.Count > 0)
                {
                    if (maintable.Rows.Count > 0)
                    {
                        for (int j = 0; j < maintable.Rows.Count; j++)
                        {
                            AmountTotal += decimal.Parse(maintable.Rows[j]["Amount"].ToString());
                        }

                    }
                    string ComsnType = dt.Rows[0]["ComsnType"].ToString();
                    if (ComsnType == "percentage")
                    {
                        string ComsnPercentage = dt.Rows[0]["ComsnPercentage"].ToString();
                        CommisionValue = ((AmountTotal * (Convert.ToDecimal(ComsnPercentage) / 100))).ToString();
                    }
                    string SlipCode = dt.Rows[0]["SlipTransCode"].ToString();
                    string DefaultAccNo = dt.Rows[0]["OtherBankAcNo"].ToString();
                    string CommAccNo = dt.Rows[0]["CommACNo"].ToString();
                    string OrgBranch = dt.Rows[0]["OrigBranch"].ToString();
                    string OrgCustomer = dt.Rows[0]["OrigCustomer"].ToString();
                    string AccType = dt.Rows[0]["DebitCredit"].ToString();
                    string CommPer = dt.Rows[0]["ComsnPercentage"].ToString();
                    string CommVal = CommisionValue;
                    int UploadID = Common.SelectSingleInteger("select (MAX(ID) + 1) from UploadGenCommFile");
                    Common.ExecuteStatement("INSERT INTO UploadGenCommFile (ID,TemplID, SlipCode, DefaultAccNo, CommAccNo,OrgBranch,OrgCustomer,AccType,CommType,CommPer,CommVal) VALUES (" + UploadID+", " + TemplID + ", '" + SlipCode + "', '" + DefaultAccNo + "', '" + CommAccNo + "', '" + OrgBranch + "', '" + OrgCustomer + "', '" + AccType + "', '" + ComsnType + "', " + CommPer + ", '" + CommVal + "' );");
                    MessageBox.Show("Uploded Successfully.", "FENNETIX [10324]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    ClearFeild();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10325]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
            }
        }

        /// <summary>
        /// Bulk Excel upload: reads the sheet chosen in txtSheetIndexExcel with ReadExcel, takes
        /// six fields per row from the 1-based column numbers stored in Parameters, starting at the
        /// typed start row, and passes the rows to InsertExcelFileToDB. Unlike most catch blocks
        /// here, its catch shows the exception text.
        /// </summary>
        private void UploadExcelFile()
        {
            try
            {
                string empId = string.Empty;
                string accNo = string.Empty;
                string bcode = string.Empty;
                string brcode = string.Empty;

                System.Data.DataTable maintable = new System.Data.DataTable();
                maintable.Columns.Add("RowNo", typeof(int));
                maintable.Columns.Add("Name", typeof(string));
                maintable.Columns.Add("ACNO", typeof(string));
                maintable.Columns.Add("BCode", typeof(string));
                maintable.Columns.Add("BRCode", typeof(string));
                maintable.Columns.Add("Amount", typeof(string));
                maintable.Columns.Add("Paticulars", typeof(string));

                string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + cboxTransType.Text.Replace("'", "&#39") + "' ");
                // Only the six column-number settings are needed from Parameters for Excel.
                string selquery = "SELECT ColNum_Name_Excel, ColNum_ACNo_Excel,ColNum_BCode_Excel,ColNum_BRCode_Excel,ColNum_Amt_Excel, ColNum_Paticulars_Excel FROM [Parameters] Where TemplID = " + TemplID + "";
                System.Data.DataTable dt = Common.SelectMultipleString(selquery);
                string filepath = txtExcelFilePath.Text;
                string ext = Path.GetExtension(filepath);
                // Sheet 1 is the default when the box is empty; uploadbulkData has already
                // required a value.
                int sheetno = 1;

                if (!string.IsNullOrEmpty(txtSheetIndexExcel.Text))
                {
                    // A typed "0" or "00" is refused here with 10326.
                    if (int.Parse(txtSheetIndexExcel.Text) > 0)
                    {
                        sheetno = Convert.ToInt32(txtSheetIndexExcel.Text);
                    }
                    else
                    {
                        MessageBox.Show("Sheet index is reqiured.", "FENNETIX [10326]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";                        
                        return;
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    // ReadExcel reads with HDR=NO, so sheet row 1 is dtTemp row 0 and every cell
                    // is addressed by position.
                    System.Data.DataTable dtTemp = ReadExcel(filepath, ext, sheetno.ToString());
                    if (dtTemp == null)
                    {
                        return;
                    }

                    // Settings are read as text; an empty value passes the checks below but makes
                    // Convert.ToInt32 throw once the rows are read.
                    string colNameId = dt.Rows[0]["ColNum_Name_Excel"].ToString();
                    string colAccNo = dt.Rows[0]["ColNum_ACNo_Excel"].ToString();
                    string colBCode = dt.Rows[0]["ColNum_BCode_Excel"].ToString();
                    string colBRCode = dt.Rows[0]["ColNum_BRCode_Excel"].ToString();
                    string colAmount = dt.Rows[0]["ColNum_Amt_Excel"].ToString();
                    string colPaticulars = dt.Rows[0]["ColNum_Paticulars_Excel"].ToString();

                    // Column numbers of 0 are refused because the loop below subtracts 1 to index
                    // the sheet's columns, which would give -1.
                    if (!string.IsNullOrEmpty(colNameId))
                    {
                        if (Convert.ToInt32(colNameId) == 0)
                        {
                            MessageBox.Show("Column number of \"Name\" should be grater then zero for bulk transaction.", "FENNETIX [10327]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            return;
                        }
                    }
                    else if (!string.IsNullOrEmpty(colAccNo))
                    {
                        if (Convert.ToInt32(colAccNo) == 0)
                        {
                            MessageBox.Show("Column number of \"Account Number\" should be grater then zero for bulk transaction.", "FENNETIX [10328]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";                            
                            return;
                        }
                    }
                    else if (!string.IsNullOrEmpty(colAmount) && Convert.ToInt32(colAmount) == 0)
                    {
                        MessageBox.Show("Column number of \"Amount\" should be grater then zero for bulk transaction.", "FENNETIX [10331]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }

                    // An empty sheet stops here with 10333.
                    if (dtTemp.Rows.Count > 0)
                    {
                        // Start row is a 1-based sheet row; a start row of 2 begins at dtTemp row
                        // 1 and so skips a header line.
                        int strtrow = string.IsNullOrWhiteSpace(txtStartRowExcel.Text) ? 0 : int.Parse(txtStartRowExcel.Text);
                        if (strtrow > 0)
                        {
                            for (int j = (strtrow - 1); j < dtTemp.Rows.Count; j++)
                            {
                                // Cells are read by 0-based index, so column number 3 reads dtTemp
                                // column 2. An empty column setting makes Convert.ToInt32 throw,
                                // which ends in the 10335 catch with the exception text.
                                empId = dtTemp.Rows[j][Convert.ToInt32(colNameId) - 1].ToString().Replace("'", "&#39");
                                accNo = dtTemp.Rows[j][Convert.ToInt32(colAccNo) - 1].ToString().Trim();
                                // A bank-code column of 0 means the sheet has no bank or branch
                                // columns: a fixed bank code is used and the branch code is taken
                                // from characters 2 to 4 of the account number, so "012345678901"
                                // gives "123". An account shorter than four characters makes
                                // Substring throw into the 10335 catch.
                                if (Convert.ToInt32(colBCode) == 0)
                                {
                                    bcode = "7278";
                                    if (!string.IsNullOrEmpty(accNo))
                                    {
                                        brcode = accNo.Substring(1, 3);
                                    }
                                }
                                else
                                {
                                    bcode = dtTemp.Rows[j][Convert.ToInt32(colBCode) - 1].ToString();
                                    brcode = dtTemp.Rows[j][Convert.ToInt32(colBRCode) - 1].ToString();
                                }

                                string Amount = string.Empty;
                                
                                // Same amount rule as the text route: kept as read, or parsed and
                                // formatted to two places when "With Decimal" is chosen; parsing
                                // follows the current culture.
                                if (radWithout.Checked)
                                {
                                    Amount = dtTemp.Rows[j][Convert.ToInt32(colAmount) - 1].ToString();
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(dtTemp.Rows[j][Convert.ToInt32(colAmount) - 1].ToString()))
                                    {
                                        Amount = decimal.Parse(dtTemp.Rows[j][Convert.ToInt32(colAmount) - 1].ToString()).ToString("F2");
                                    }
                                }



                                string Paticulars = string.Empty;
                                // A particulars column of 0 takes the template's Remarks for every
                                // row, looked up again for each row.
                                if (Convert.ToInt32(colPaticulars) == 0)
                                {
                                    Paticulars = Common.SelectSingleString("SELECT Remarks FROM Templates Where TemplID=" + TemplID + ";");
                                }
                                else
                                {
                                    Paticulars = dtTemp.Rows[j][Convert.ToInt32(colPaticulars) - 1].ToString();
                                }

                                // The six trimmed values are joined only to see whether the row
                                // has any content at all; fully blank rows are left out. Because
                                // Paticulars counts too, a non-empty Remarks text keeps blank
                                // sheet rows in the table.
                                var strConditionVal = (empId ?? "").Trim() + 
                                                      (accNo ?? "").Trim() + 
                                                      (bcode ?? "").Trim() + 
                                                      (brcode ?? "").Trim() + 
                                                      (Amount ?? "").Trim() + 
                                                      (Paticulars ?? "").Trim();

                                if (strConditionVal.Length > 0)
                                {
                                    // A blank amount is stored as "0", and so is a cell holding
                                    // just "-".
                                    if (string.IsNullOrWhiteSpace(Amount))
                                    {
                                        Amount = "0";
                                    }
                                    if (Amount.Trim().Equals("-"))
                                    {
                                        Amount = Amount.Replace("-", "0").Trim();
                                    }
                                    // RowNo j + 1 is the 1-based sheet row, so error reports point
                                    // at the row number the user sees in the workbook.
                                    maintable.Rows.Add(j + 1, empId, accNo, bcode, brcode, Amount, Paticulars);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Start row is reqiured.", "FENNETIX [10332]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please make sure the data in File.", "FENNETIX [10333]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    // Names and comments get the "&#39" apostrophe encoding before the shared
                    // writer runs.
                    InsertExcelFileToDB(maintable, ext, cboxTransType.Text.Replace("'", "&#39"), txtComments.Text.Replace("'", "&#39"));
                }
                else
                {
                    MessageBox.Show("Please set parameters.", "FENNETIX [10334]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    return;
                }

                return;
            }
            catch (Exception ex)
            {
                // The exception text is shown here, so a short account number or a bad amount
                // gives a more specific message than elsewhere in the form.
                MessageBox.Show(ex.Message, "FENNETIX [10335]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Template text upload: reads employee IDs and amounts from the text file at the positions
        /// typed on the form, then builds one output row per TemplateData row of the chosen
        /// template. A row whose RefNo matches an ID from the file takes the file's amount; the
        /// rest keep the template's own amount. Payee, account, codes and particulars always come
        /// from TemplateData.
        /// </summary>
        private void UploadTemplTextFile()
        {
            try
            {
                System.Data.DataTable maintable = new System.Data.DataTable();
                maintable.Columns.Add("RowNo", typeof(int));
                maintable.Columns.Add("Name", typeof(string));
                maintable.Columns.Add("ACNO", typeof(string));
                maintable.Columns.Add("BCode", typeof(string));
                maintable.Columns.Add("BRCode", typeof(string));
                maintable.Columns.Add("Amount", typeof(string));
                maintable.Columns.Add("Paticulars", typeof(string));


                // dt holds the pairs read from the file, in file order, under the ID and Amount
                // names that the merge below reads.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("Amount", typeof(string));

                string TemplID = Common.SelectSingleString("SELECT TemplID FROM Templates Where TemplName = '" + cboxTransType.Text.Replace("'", "&#39") + "'");
                // TemplateData holds the template's saved payees; its RefNo column is what the IDs
                // from the file are matched against.
                string selquery1 = "SELECT *  FROM TemplateData Where TemplID = " + TemplID + "";
                System.Data.DataTable templtable = Common.SelectMultipleString(selquery1);
                string filepath = txtTextFilePath.Text;
                string ext = Path.GetExtension(filepath);
                // Without TemplateData rows there is nothing to merge the file into, so the upload
                // stops with 10340.
                if (templtable.Rows.Count > 0)
                {
                    string namestrlen = txtNameStarttext.Text;
                    string nameendlen = txtNameEndtext.Text;
                    string amtstrlen = txtAmtStarttext.Text;
                    string amtendlen = txtAmtEndtext.Text;
                    System.Data.DataTable dtTemp = new System.Data.DataTable();
                    // Any error while cutting the lines, such as an end position before the start
                    // or a line shorter than a field width, surfaces here as "Invalid character
                    // length.".
                    try
                    {
                        dtTemp = ReadTemplTextFile(filepath, ext, namestrlen, nameendlen, amtstrlen, amtendlen);
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("Invalid character length.", "FENNETIX [10336]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                    // An empty file, or one holding only blank lines, ends with 10339.
                    if (dtTemp.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                        {
                            string fnameid = dtTemp.Rows[j][0].ToString();
                            // Reading stops at the first line whose ID field is empty; later lines
                            // are not read even if they hold IDs.
                            if(string.IsNullOrEmpty(fnameid)) { break; }
                            string fnameamt = dtTemp.Rows[j][1].ToString();
                            dt.Rows.Add(fnameid, fnameamt);
                        }

                        DataTable filedata = dt;
                        DataTable templdata = templtable;
                        if (filedata.Rows.Count > 0 && templdata.Rows.Count > 0)
                        {
                            // More file entries than template rows is refused. Equal or fewer is
                            // allowed, and entries whose IDs match no RefNo are not carried into
                            // the output.
                            if (filedata.Rows.Count > templdata.Rows.Count)
                            {
                                MessageBox.Show("Text file data cannot be grater than template data.", "FENNETIX [10337]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                lblCount.ForeColor = Color.Red;
                                lblCount.Text = "";
                                return;
                            }


                            // The outer loop walks the template, so the output always has exactly
                            // one row per TemplateData row, in template order.
                            for (int i = 0; i < templdata.Rows.Count; i++) //Template table
                            {
                                bool strfnd = false;
                                string templddataid = templdata.Rows[i]["RefNo"].ToString();
                                for (int j = 0; j < filedata.Rows.Count; j++) // File table
                                {
                                    string filedataid = filedata.Rows[j]["ID"].ToString();
                                    // IDs match on exact, case-sensitive string equality against
                                    // the trimmed file value; the first matching file entry wins.
                                    // A matched row is numbered by its position in the file, j +
                                    // 1.
                                    if (templddataid == filedataid)
                                    {
                                        maintable.Rows.Add(j + 1, templdata.Rows[i]["PayeeName"].ToString().Replace("'", "&#39"),
                                            templdata.Rows[i]["AccNo"].ToString(), templdata.Rows[i]["BCode"].ToString(),
                                            templdata.Rows[i]["BRCode"].ToString(), filedata.Rows[j]["Amount"].ToString(),
                                            templdata.Rows[i]["Paticulars"].ToString());
                                        strfnd = true;
                                        break;
                                    }
                                }

                                // Unmatched template rows keep the template's own amount and are
                                // numbered by their template position, i + 1.
                                if (!strfnd)
                                {
                                    maintable.Rows.Add(i + 1, templdata.Rows[i]["PayeeName"].ToString().Replace("'", "&#39"),
                                            templdata.Rows[i]["AccNo"].ToString(), templdata.Rows[i]["BCode"].ToString(),
                                            templdata.Rows[i]["BRCode"].ToString(), templdata.Rows[i]["Amount"].ToString(),
                                            templdata.Rows[i]["Paticulars"].ToString());
                                }
                            }
                            // The merged table goes through the same checks and writing as bulk
                            // uploads.
                            InsertExcelFileToDB(maintable, ext, cboxTransType.Text.Replace("'", "&#39"), txtComments.Text.Replace("'", "&#39"));

                        }
                        else
                        {
                            // Reached when the file gave no entries before its first empty ID.
                            MessageBox.Show("Template data are not matched with Text file data.", "FENNETIX [10338]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }



                    }
                    else
                    {
                        MessageBox.Show("There is no data in text file.", "FENNETIX [10339]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }



                }
                else
                {
                    MessageBox.Show("Please Add Templates.", "FENNETIX [10340]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    return;
                }

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10341]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Excel counterpart of UploadTemplTextFile: the employee ID and amount come from the
        /// 1-based column numbers typed in txtNameExcel and txtAmtExcel, starting at the typed
        /// sheet row, and are merged into the template's TemplateData rows by RefNo.
        /// </summary>
        private void UploadTemplateExcelFile()
        {
            try
            {
                System.Data.DataTable maintable = new System.Data.DataTable();
                maintable.Columns.Add("RowNo", typeof(int));
                maintable.Columns.Add("Name", typeof(string));
                maintable.Columns.Add("ACNO", typeof(string));
                maintable.Columns.Add("BCode", typeof(string));
                maintable.Columns.Add("BRCode", typeof(string));
                maintable.Columns.Add("Amount", typeof(string));
                maintable.Columns.Add("Paticulars", typeof(string));

                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("Amount", typeof(string));

                string TemplID = Common.SelectSingleString("SELECT TemplID FROM Templates Where TemplName = '" + cboxTransType.Text.Replace("'", "&#39") + "'");
                string selquery1 = "SELECT *  FROM TemplateData Where TemplID = " + TemplID + "";
                System.Data.DataTable templtable = Common.SelectMultipleString(selquery1);
                string filepath = txtExcelFilePath.Text;
                string ext = Path.GetExtension(filepath);
                int sheetno = 1;

                if (!string.IsNullOrEmpty(txtSheetIndexExcel.Text))
                {
                    if (int.Parse(txtSheetIndexExcel.Text) > 0)
                    {
                        sheetno = Convert.ToInt32(txtSheetIndexExcel.Text);
                    }
                    else
                    {
                        MessageBox.Show("Sheet index is reqiured.", "FENNETIX [10342]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                }
                // The sheet is read before the template data is checked, so a wrong sheet number
                // is reported first.
                System.Data.DataTable dtTemp = ReadExcel(filepath, ext, sheetno.ToString());
                if (dtTemp == null)
                {
                    return;
                }
                // Unlike the bulk route, the column numbers come from the form, not from
                // Parameters.
                string empidcol = txtNameExcel.Text;
                string amtcol = txtAmtExcel.Text;

                if (dtTemp.Rows.Count > 0)
                {
                    if (templtable.Rows.Count > 0)
                    {
                        // uploadtemplateData already requires a start row above zero; an empty box
                        // here gives 0 and the 10344 message.
                        int strtrow = string.IsNullOrWhiteSpace(txtStartRowExcel.Text) ? 0 : int.Parse(txtStartRowExcel.Text);
                        if (strtrow > 0)
                        {
                            try
                            {
                                // j runs over 1-based sheet rows and reads dtTemp row j - 1; a
                                // start row of 2 begins at dtTemp row 1.
                                for (int j = (strtrow); j <= dtTemp.Rows.Count; j++)
                                {
                                    string fnameid = dtTemp.Rows[j - 1][Convert.ToInt32(empidcol) - 1].ToString();
                                    // As in the text version, the first empty ID ends the read;
                                    // every pair read before it is added to dt.
                                    if(string.IsNullOrEmpty(fnameid)) { break; }
                                    string fnameamt = dtTemp.Rows[j - 1][Convert.ToInt32(amtcol) - 1].ToString();
                                    if (!string.IsNullOrEmpty(fnameid) || !string.IsNullOrEmpty(fnameamt))
                                    {
                                        dt.Rows.Add(fnameid, fnameamt);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {                                
                                // Column numbers beyond the sheet's width, zero or empty all throw
                                // while indexing and are reported together as invalid column
                                // numbers.
                                MessageBox.Show("Invalid column numbers.", "FENNETIX [10343]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                lblCount.ForeColor = Color.Red;
                                lblCount.Text = "";                                
                                return;
                            }
                            
                        }
                        else
                        {
                            MessageBox.Show("Start row is reqiured.", "FENNETIX [10344]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }

                        DataTable filedata = dt;
                        DataTable templdata = templtable;

                        if (filedata.Rows.Count > 0 && templdata.Rows.Count > 0)
                        {
                            // Same rule as the text version: more sheet entries than template rows
                            // is refused.
                            if (filedata.Rows.Count > templdata.Rows.Count)
                            {
                                MessageBox.Show("Excel data cannot be grater than template data.", "FENNETIX [10345]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                lblCount.ForeColor = Color.Red;
                                lblCount.Text = "";
                                return;
                            }

                            // The merge is the same as in the text version: one output row per
                            // template row, with the sheet amount where RefNo matches an ID and
                            // the template's own amount otherwise.
                            for (int i = 0; i < templdata.Rows.Count; i++) //Template table
                            {
                                bool strfnd = false;
                                string templddataid = templdata.Rows[i]["RefNo"].ToString();
                                for (int j = 0; j < filedata.Rows.Count; j++) // File table
                                {
                                    string filedataid = filedata.Rows[j]["ID"].ToString();
                                    if (templddataid == filedataid)
                                    {
                                        maintable.Rows.Add(j + 1, templdata.Rows[i]["PayeeName"].ToString().Replace("'", "&#39"),
                                            templdata.Rows[i]["AccNo"].ToString(), templdata.Rows[i]["BCode"].ToString(),
                                            templdata.Rows[i]["BRCode"].ToString(), filedata.Rows[j]["Amount"].ToString(),
                                            templdata.Rows[i]["Paticulars"].ToString());
                                        strfnd = true;
                                        break;
                                    }
                                }

                                if (!strfnd)
                                {
                                    maintable.Rows.Add(i + 1, templdata.Rows[i]["PayeeName"].ToString().Replace("'", "&#39"),
                                            templdata.Rows[i]["AccNo"].ToString(), templdata.Rows[i]["BCode"].ToString(),
                                            templdata.Rows[i]["BRCode"].ToString(), templdata.Rows[i]["Amount"].ToString(),
                                            templdata.Rows[i]["Paticulars"].ToString());
                                }
                            }
                            InsertExcelFileToDB(maintable, ext, cboxTransType.Text.Replace("'", "&#39"), txtComments.Text.Replace("'", "&#39"));

                        }
                        else
                        {
                            MessageBox.Show("Template data are not matched with excel data.", "FENNETIX [10346]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            lblCount.ForeColor = Color.Red;
                            lblCount.Text = "";
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Please Set Template.", "FENNETIX [10347]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please make sure the data in sheet.", "FENNETIX [10348]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    return;
                }

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10349]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Writes every row of table into UploadFile through an OleDbDataAdapter whose INSERT
        /// command is generated from UploadFile's columns and matched to table's columns by name.
        /// lblCount shows "Finalizing.." while writing and "Completed" afterwards.
        /// </summary>
        public void AccessBulkCopy(DataTable table, string Constr)
        {
            //BulkCopy
            lblCount.ForeColor = Color.Teal;
            lblCount.Text = "Finalizing..";

            // Update only inserts rows in the Added state; marking Unchanged rows as Added makes
            // rows that were already accepted count as new. Rows fresh from Rows.Add are Added
            // already and are left as they are.
            foreach (DataRow dr in table.Rows)
            {
                //Important step
                if(dr.RowState == DataRowState.Unchanged)
                    dr.SetAdded();
            }

            // The command builder reads UploadFile's schema from this SELECT to generate the
            // INSERT; no rows are fetched into table.
            OleDbDataAdapter oleda = new OleDbDataAdapter("SELECT * FROM UploadFile", Constr);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(oleda);
            // Brackets quote table and column names in the generated SQL, so names that clash with
            // reserved words still work.
            cb.QuotePrefix = "[";
            cb.QuoteSuffix = "]";
            // true bases the parameter names on the column names; Update then runs one INSERT per
            // row.
            cb.GetInsertCommand(true);
            // The adapter opens and closes its own connection from Constr; an exception here is
            // not caught in this method and reaches the caller's catch.
            oleda.Update(table);

            lblCount.ForeColor = Color.GreenYellow;
            lblCount.Text = "Completed";
        }
       
        /// <summary>
        /// Final step for every upload: checks each row, stages the valid ones in oletable with
        /// UploadFile's column layout and writes them with AccessBulkCopy. Checks collect messages
        /// per row instead of stopping, so frmUploadResult can show every problem at once and still
        /// let the user upload the valid rows; the errors are then saved with
        /// SaveUploadRecordErrorsToDB. The same check block appears three times: after a No, after
        /// a Yes, and when UploadFile is empty.
        /// </summary>
        private void InsertExcelFileToDB(DataTable table, string extension, string TemplName, string Comments)
        {
            try
            {
                // Settings.Default.Conn supplies the connection string that AccessBulkCopy uses.
                string constr = Settings.Default.Conn;
                var oleconn = new OleDbConnection(constr);
                oleconn.Open();

                // TemplName arrives with apostrophes already turned into "&#39" by each caller,
                // matching the stored names.
                var templateId = Common.SelectSingleString("Select TemplID From Templates Where TemplName = '" + TemplName + "'");
                
                if (table.Rows.Count > 0)
                {
                    // TotalRecordCnt is the full row count; ValidRecordCnt and ValidTotalAmount
                    // grow as rows pass, and per-row errors go into UploadRecErrors.
                    var fileUplodErrSumary = new FileUplodErrSumary
                    {
                        TotalRecordCnt = table.Rows.Count
                    };
                    List<string> uploadRecErrors = new List<string>();
                    
                    // Mirrors UploadFile's columns; only Amount is typed, as decimal, and the rest
                    // are strings.
                    System.Data.DataTable oletable = new System.Data.DataTable();
                    oletable.Columns.Add("ID", typeof(string));
                    oletable.Columns.Add("TemplID", typeof(string));
                    oletable.Columns.Add("FileType", typeof(string));
                    oletable.Columns.Add("Name", typeof(string));
                    oletable.Columns.Add("AcNo", typeof(string));
                    oletable.Columns.Add("BCode", typeof(string));
                    oletable.Columns.Add("BRCode", typeof(string));
                    oletable.Columns.Add("Amount", typeof(decimal));
                    oletable.Columns.Add("Paticulars", typeof(string));
                    oletable.Columns.Add("Comments", typeof(string));

                    string selquery1 = "Select * From UploadFile ";
                    System.Data.DataTable dt1 = Common.SelectMultipleString(selquery1);
                    if (dt1.DefaultView.Count > 0)
                    {
                        // Yes replaces all earlier payments, No adds to them, and Cancel or
                        // closing the box ends the upload.
                        DialogResult dret = MessageBox.Show(dt1.DefaultView.Count.ToString() + " Payments already made.....Do you want to clear all payments?", "FENNETIX [10350]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        if (dret == DialogResult.No)
                        {
                            if (table.Rows.Count > 0)
                            {
                                for (int j = 0; j < table.Rows.Count; j++)
                                {
                                    // Checks do not return early; each failed check adds a
                                    // message, so one row can carry several.
                                    if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Name cannot be empty. [10395]");                                        
                                    }
                                    if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Account no cannot be empty. [10397]");
                                    }
                                    // The 12-character limit is measured after trimming and
                                    // removing inner spaces, so "1234 5678 9012" passes with 12
                                    // digits.
                                    if (table.Rows[j]["ACNO"].ToString().Trim().Replace(" ", "").Length > 12)
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Maximum of 12 characters has been exceeded for the account no : " + table.Rows[j]["ACNO"].ToString() + ". [10398]");
                                    }
                                    string val = table.Rows[j]["BCode"].ToString();
                                    // Each row costs two lookups, one in Banks and one in
                                    // Branches.
                                    string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                    if (string.IsNullOrEmpty(name))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add(table.Rows[j]["BCode"].ToString() + 
                                            " Bank code not in the master table, Please add to database. [10400]");
                                    }
                                    string bval = table.Rows[j]["BRCode"].ToString();
                                    // The branch code is padded to three digits, "7" becoming
                                    // "007", and must exist under the row's own bank code.
                                    bval = bval.PadLeft(3, '0');
                                    var queryForBRName = "Select BRName From Branches "
                                                      + " Where BRCode = '" + EscapeSqlValue(bval) + "'"
                                                      + " AND BCode IN('" + EscapeSqlValue(val.Trim()) + "')";
                                    string brname = Common.SelectSingleString(queryForBRName);
                                    if (string.IsNullOrEmpty(brname))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add(table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() +
                                            " - " + table.Rows[j]["BRCode"].ToString() + " Branch code not in the master table, Please add to database."
                                            + " [10401]");
                                    }

                                    string Name = string.Empty;
                                    string tblName = table.Rows[j]["Name"].ToString();
                                    // Names over 20 characters keep only their first 20.
                                    if (tblName.Length > 20)
                                    {
                                        Name = tblName.Substring(0, 20);
                                    }
                                    else
                                    {
                                        Name = tblName;
                                    }
                                    decimal Amount = 0;
                                    if (!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                    {
                                        // A bad amount becomes a row error instead of stopping the
                                        // upload; Amount stays 0 for that row, which is not staged
                                        // because it now has an error.
                                        try
                                        {
                                            Amount = Convert.ToDecimal(table.Rows[j]["Amount"].ToString());
                                        }
                                        catch (Exception exx)
                                        {
                                            uploadRecErrors.Add("Invalid amount: " + table.Rows[j]["Amount"].ToString());                                            
                                        }
                                    }
                                    else
                                    {
                                        Amount = 0;
                                    }
                                    // IDs continue from the highest existing ID plus the rows
                                    // staged so far: with a top ID of 40 and three rows staged,
                                    // the next is 44. oletable grows only for staged rows, so IDs
                                    // stay consecutive.
                                    int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC ") + 1 + oletable.Rows.Count;
                                    
                                    // Any message for this row sends it to the error summary under
                                    // its RowNo; otherwise it is staged.
                                    if (uploadRecErrors.Any())
                                    {
                                        var uploadRecErr = new UploadRecErrorInfo
                                        {
                                            RowNumber = (int)table.Rows[j]["RowNo"],
                                            ErrorMessages = uploadRecErrors
                                        };
                                        fileUplodErrSumary.UploadRecErrors.Add(uploadRecErr);
                                    }
                                    else
                                    {
                                        // removeSpecialChars reduces name, account, codes and
                                        // particulars to letters, digits and single spaces; the
                                        // extension and comments are stored as given.
                                        oletable.Rows.Add(upfId, templateId, extension,
                                            removeSpecialChars(Name), removeSpecialChars(table.Rows[j]["ACNO"].ToString()),
                                            removeSpecialChars(table.Rows[j]["BCode"].ToString()), 
                                            removeSpecialChars(table.Rows[j]["BRCode"].ToString().PadLeft(3, '0')), Amount,
                                            removeSpecialChars(table.Rows[j]["Paticulars"].ToString()), Comments);
                                        fileUplodErrSumary.ValidRecordCnt++;
                                        fileUplodErrSumary.ValidTotalAmount += Amount;
                                    }
                                    // A fresh list is needed because the summary entry just added
                                    // holds a reference to the old one; clearing that list instead
                                    // would wipe the row's messages.
                                    uploadRecErrors = new List<string>();
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "Processing : " + (j + 1).ToString();
                                    // The loop runs on the UI thread, so Refresh is what lets the
                                    // progress count repaint while rows are checked.
                                    lblCount.Refresh();
                                }

                                // When the summary reports no invalid rows, the staged rows are
                                // written at once; otherwise the user decides in frmUploadResult.
                                if (fileUplodErrSumary.InvalidRecordCnt == 0)
                                {
                                    AccessBulkCopy(oletable, constr);

                                }
                                else
                                {
                                    using (var frm = new frmUploadResult(fileUplodErrSumary))
                                    {
                                        frm.ShowDialog();
                                        // Proceeding writes only the staged valid rows and then
                                        // records each error message in RecordUploadErrors;
                                        // declining writes nothing.
                                        if (frm.ProceedWithErrors)
                                        {
                                            AccessBulkCopy(oletable, constr);
                                            //proceed with errors and save errors
                                            SaveUploadRecordErrorsToDB(templateId, TemplName, fileUplodErrSumary.UploadRecErrors);
                                        }
                                        else
                                        {
                                            // Declining leaves UploadFile as it was and blanks the
                                            // progress label.
                                            lblCount.ForeColor = Color.Red;
                                            lblCount.Text = "";
                                            lblCount.Refresh();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else if (dret == DialogResult.Yes)
                        {
                            if (table.Rows.Count > 0)
                            {
                                for (int j = 0; j < table.Rows.Count; j++)
                                {
                                    if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Name cannot be empty. [10395]");
                                    }
                                    if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Account no cannot be empty. [10397]");
                                    }
                                    if (table.Rows[j]["ACNO"].ToString().Trim().Replace(" ", "").Length > 12)
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add("Maximum of 12 characters has been exceeded for the account no :  " + table.Rows[j]["ACNO"].ToString() + ". [10398]");
                                    }

                                    string val = table.Rows[j]["BCode"].ToString();
                                    string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                    if(string.IsNullOrEmpty(name))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add(table.Rows[j]["BCode"].ToString() +
                                            " Bank code not in the master table, Please add to database. [10400]");
                                    }
                                    string bval = table.Rows[j]["BRCode"].ToString();
                                    bval = bval.PadLeft(3, '0');
                                    var queryForBRName = "Select BRName From Branches "
                                                      + " Where BRCode = '" + EscapeSqlValue(bval) + "'"
                                                      + " AND BCode IN('" + EscapeSqlValue(val.Trim()) + "')";
                                    string brname = Common.SelectSingleString(queryForBRName);
                                    if(string.IsNullOrEmpty(brname))
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        uploadRecErrors.Add(table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() +
                                            " - " + table.Rows[j]["BRCode"].ToString() + " Branch code not in the master table, Please add to database."
                                            + " [10401]");
                                    }

                                    string Name = string.Empty;
                                    string tblName = table.Rows[j]["Name"].ToString();
                                    if (tblName.Length > 20)
                                    {
                                        Name = tblName.Substring(0, 20);
                                    }
                                    else
                                    {
                                        Name = tblName;
                                    }
                                    decimal Amount = 0;
                                    if (!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                    {
                                        try
                                        {
                                            Amount = Convert.ToDecimal(table.Rows[j]["Amount"].ToString());
                                        }
                                        catch (Exception)
                                        {
                                            uploadRecErrors.Add("Invalid amount: " + table.Rows[j]["Amount"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        Amount = 0;
                                    }
                                    
                                    int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC ") + 1 + oletable.Rows.Count;
                                    
                                    if (uploadRecErrors.Any())
                                    {
                                        var uploadRecErr = new UploadRecErrorInfo
                                        {
                                            RowNumber = (int)table.Rows[j]["RowNo"],
                                            ErrorMessages = uploadRecErrors
                                        };
                                        fileUplodErrSumary.UploadRecErrors.Add(uploadRecErr);
                                    }
                                    else
                                    {
                                        oletable.Rows.Add(upfId, templateId, extension,
                                            removeSpecialChars(Name), removeSpecialChars(table.Rows[j]["ACNO"].ToString()),
                                            removeSpecialChars(table.Rows[j]["BCode"].ToString()), 
                                            removeSpecialChars(table.Rows[j]["BRCode"].ToString().PadLeft(3, '0')), Amount,
                                            removeSpecialChars(table.Rows[j]["Paticulars"].ToString()), Comments);
                                        fileUplodErrSumary.ValidRecordCnt++;
                                        fileUplodErrSumary.ValidTotalAmount += Amount;
                                    }
                                    uploadRecErrors = new List<string>();
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "Processing : " + (j + 1).ToString();
                                    lblCount.Refresh();
                                }
                                // In the Yes branch the old payments and saved errors are deleted
                                // only now, after every row was checked and the upload confirmed,
                                // so declining in frmUploadResult keeps the earlier data. The IDs
                                // were computed before the delete, so numbering continues from the
                                // removed rows' highest ID.
                                if (fileUplodErrSumary.InvalidRecordCnt == 0)
                                {
                                    Common.ExecuteStatement("DELETE FROM UploadFile");
                                    Common.ExecuteStatement("DELETE FROM RecordUploadErrors");
                                    AccessBulkCopy(oletable, constr);
                                }
                                else
                                {
                                    using (var frm = new frmUploadResult(fileUplodErrSumary))
                                    {
                                        frm.ShowDialog();
                                        if (frm.ProceedWithErrors)
                                        {
                                            Common.ExecuteStatement("DELETE FROM UploadFile");
                                            Common.ExecuteStatement("DELETE FROM RecordUploadErrors");
                                            AccessBulkCopy(oletable, constr);
                                            //proceed with errors and save errors
                                            SaveUploadRecordErrorsToDB(templateId, TemplName, fileUplodErrSumary.UploadRecErrors);
                                        }
                                        else
                                        {
                                            lblCount.ForeColor = Color.Red;
                                            lblCount.Text = "";
                                            lblCount.Refresh();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else if (dret == DialogResult.Cancel)
                        {
                            // Cancel returns before any check or write.
                            return;
                        }

                        // Both No and Yes end here; the text tells a clean upload apart from one
                        // that skipped rows and saved their errors.
                        MessageBox.Show(fileUplodErrSumary.InvalidRecordCnt == 0 ? "Uploded Successfully." : "Valid records uploaded and errors saved successfully.",
                            "FENNETIX [10351]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        ClearFeild();
                        return;
                    }
                    else
                    {
                        // UploadFile is empty, so the rows are checked and written without asking
                        // about earlier payments.
                        if (table.Rows.Count > 0)
                        {
                            for (int j = 0; j < table.Rows.Count; j++)
                            {
                                if (string.IsNullOrEmpty(table.Rows[j]["Name"].ToString()))
                                {
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";
                                    uploadRecErrors.Add("Name cannot be empty. [10395]");
                                }
                                if (string.IsNullOrEmpty(table.Rows[j]["ACNO"].ToString()))
                                {
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";
                                    uploadRecErrors.Add("Account no cannot be empty. [10397]");
                                }
                                if (table.Rows[j]["ACNO"].ToString().Trim().Replace(" ", "").Length > 12)
                                {
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";
                                    uploadRecErrors.Add("Maximum of 12 characters has been exceeded for the account no :  " + table.Rows[j]["ACNO"].ToString() + ". [10398]");
                                }
                                string val = table.Rows[j]["BCode"].ToString();
                                string name = Common.SelectSingleString("Select BName From Banks Where BCode = '" + EscapeSqlValue(val) + "'");
                                if (string.IsNullOrEmpty(name))
                                {
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";
                                    uploadRecErrors.Add(table.Rows[j]["BCode"].ToString() +
                                        " Bank code not in the master table, Please add to database. [10400]");
                                }
                                string bval = table.Rows[j]["BRCode"].ToString();
                                bval = bval.PadLeft(3, '0');
                                string brname = Common.SelectSingleString("Select BRName From Branches "
                                                                        + " Where BRCode = '" + EscapeSqlValue(bval) + "'"
                                                                        + " AND BCode IN('" + EscapeSqlValue(val.Trim()) + "')");
                                if (string.IsNullOrEmpty(brname))
                                {
                                    lblCount.ForeColor = Color.Red;
                                    lblCount.Text = "";
                                    uploadRecErrors.Add(table.Rows[j]["ACNO"].ToString() + " - " + table.Rows[j]["BCode"].ToString() +
                                            " - " + table.Rows[j]["BRCode"].ToString() + " Branch code not in the master table, Please add to database."
                                            + " [10401]");
                                }

                                string Name = string.Empty;
                                string tblName = table.Rows[j]["Name"].ToString();
                                if (tblName.Length > 20)
                                {
                                    Name = tblName.Substring(0, 20);
                                }
                                else
                                {
                                    Name = tblName;
                                }
                                decimal Amount = 0;
                                if (!string.IsNullOrEmpty(table.Rows[j]["Amount"].ToString().Trim()))
                                {
                                    try
                                    {
                                        Amount = Convert.ToDecimal(table.Rows[j]["Amount"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        uploadRecErrors.Add(String.Format("Invalid amount: {0}", table.Rows[j]["Amount"]));
                                    }
                                }
                                else
                                {
                                    Amount = 0;
                                }
                                
                                int upfId = Common.SelectSingleInteger("Select ID from UploadFile ORDER BY ID DESC") + 1 + oletable.Rows.Count;
                                if (uploadRecErrors.Any())
                                {
                                    var uploadRecErr = new UploadRecErrorInfo
                                    {
                                        RowNumber = (int)table.Rows[j]["RowNo"],
                                        ErrorMessages = uploadRecErrors
                                    };
                                    fileUplodErrSumary.UploadRecErrors.Add(uploadRecErr);
                                }
                                else
                                {
                                    oletable.Rows.Add(upfId, templateId, extension,
                                        removeSpecialChars(Name), removeSpecialChars(table.Rows[j]["ACNO"].ToString()),
                                        removeSpecialChars(table.Rows[j]["BCode"].ToString()),
                                        removeSpecialChars(table.Rows[j]["BRCode"].ToString().PadLeft(3, '0')), Amount,
                                        removeSpecialChars(table.Rows[j]["Paticulars"].ToString()), Comments);
                                    fileUplodErrSumary.ValidRecordCnt++;
                                    fileUplodErrSumary.ValidTotalAmount += Amount;
                                }
                                uploadRecErrors = new List<string>();
                                lblCount.ForeColor = Color.Red;
                                lblCount.Text = "Processing : " + (j + 1).ToString();
                                lblCount.Refresh();
                            }

                            if (fileUplodErrSumary.InvalidRecordCnt == 0)
                            {
                                AccessBulkCopy(oletable, constr);
                            }
                            else
                            {
                                using (var frm = new frmUploadResult(fileUplodErrSumary))
                                {
                                    frm.ShowDialog();
                                    if (frm.ProceedWithErrors)
                                    {
                                        AccessBulkCopy(oletable, constr);
                                        //proceed with errors and save errors
                                        SaveUploadRecordErrorsToDB(templateId, TemplName, fileUplodErrSumary.UploadRecErrors);
                                    }
                                    else
                                    {
                                        lblCount.ForeColor = Color.Red;
                                        lblCount.Text = "";
                                        lblCount.Refresh();
                                        return;
                                    }
                                }
                            }
                        }
                        MessageBox.Show(fileUplodErrSumary.InvalidRecordCnt == 0 ? "Uploded Successfully." : "Valid records uploaded and errors saved successfully.",
                            "FENNETIX [10352]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lblCount.ForeColor = Color.Red;
                        lblCount.Text = "";
                        ClearFeild();
                        return;
                    }
                }
                else
                {
                    // Reached for an empty table from any source, text files included.
                    MessageBox.Show("There is no data in excel file.", "FENNETIX [10353]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblCount.ForeColor = Color.Red;
                    lblCount.Text = "";
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator." , "FENNETIX [10354]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }

        /// <summary>
        /// Opens an .xls or .xlsx workbook through OLE DB and returns all of one worksheet as a
        /// DataTable, the sheet picked by its 1-based position in txtsheetno. On a bad sheet number
        /// or any other failure it shows a message and returns null, which callers treat as a
        /// signal to stop.
        /// </summary>
        public DataTable ReadExcel(string fileName, string fileExt,string txtsheetno)
        {
            try
            {
                // Jet 4.0 handles the older .xls format and ACE 12.0 the .xlsx format. HDR=NO
                // reads the first sheet row as data and names the columns F1, F2 and so on; IMEX=1
                // asks the driver to read mixed-type columns as text.
                string connOleDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR={1};IMEX=1\"";
                string connACE = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0 Xml;HDR={1};IMEX=1\"";

                string extension = Path.GetExtension(fileName).ToLowerInvariant();
                string hdr = "NO";
                string constr = string.Empty;

                // Any other extension leaves constr empty, so opening the connection throws and
                // the outer catch shows 10356; the browse button accepts only these two.
                switch (extension)
                {
                    case ".xls": //Excel 97-03.
                        constr = string.Format(connOleDB, fileName, hdr);
                        break;
                    case ".xlsx": //Excel 07 or higher.
                        constr = string.Format(connACE, fileName, hdr);
                        break;
                }

                string sheetName;
                using (OleDbConnection conexcel = new OleDbConnection(constr))
                {
                    using (OleDbCommand cmd = new OleDbCommand())
                    {
                        cmd.Connection = conexcel;
                        conexcel.Open();
                        // The schema table lists worksheets and named ranges; the filter below
                        // keeps names ending in "$" or, for quoted sheet names such as "'Pay
                        // Data$'", in "$'".
                        DataTable dtexceltableName = conexcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                        int sheetNo = Convert.ToInt32(txtsheetno);

                        try
                        {
                            // sheetNo 1 takes the first matching name in the order the schema
                            // table returns them, which is the provider's order and not
                            // necessarily the workbook's tab order; a number past the end throws
                            // and is reported as an invalid sheet.
                            sheetName = dtexceltableName.Select("TABLE_NAME LIKE '*$' OR TABLE_NAME LIKE '*$'''")[sheetNo - 1]["TABLE_NAME"].ToString();
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Invalid sheet number" , "FENNETIX [10355]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Returning from inside the using blocks still closes the connection.
                            return null;
                        }
                        conexcel.Close();
                    }
                }
                DataTable dtexcel = new DataTable();
                using (OleDbConnection conexcel1 = new OleDbConnection(constr))
                {
                    using (OleDbCommand cmd1 = new OleDbCommand())
                    {
                        using (OleDbDataAdapter oleda1 = new OleDbDataAdapter())
                        {
                            // Brackets allow sheet names with spaces; SELECT * brings every used
                            // column of the sheet.
                            cmd1.CommandText = "SELECT * From [" + sheetName + "]";
                            cmd1.Connection = conexcel1;
                            conexcel1.Open();
                            oleda1.SelectCommand = cmd1;
                            oleda1.Fill(dtexcel);
                            conexcel1.Close();
                        }
                    }
                }
                return dtexcel;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10356]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return null;
            }
        }

        /// <summary>
        /// Resets the form after a successful upload: reloads the template list and empties every
        /// path and position box. When SelectedIndex moves to 0 after the reload, the placeholder
        /// branch of cboxTransType_SelectedIndexChanged also clears the comments and disables the
        /// radio buttons and all group boxes.
        /// </summary>
        private void ClearFeild()
        {
            try
            {
                LoadTranType();
                rbbtnUploadTextFile.Checked = true;
                rbbtnUploadExcelFile.Checked = false;
                groupBox2.Enabled = false;
                cboxTransType.SelectedIndex = 0;
                txtTextFilePath.Text = string.Empty;
                txtExcelFilePath.Text = string.Empty;
                txtStartRowExcel.Text = string.Empty;
                txtSheetIndexExcel.Text = string.Empty;
                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
                txtNameExcel.Text = string.Empty;
                txtAmtExcel.Text = string.Empty;
                txtNameStarttext.Text = string.Empty;
                txtNameEndtext.Text = string.Empty;
                txtAmtStarttext.Text = string.Empty;
                txtAmtEndtext.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10357]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }
                 
        

        /// <summary>
        /// Adapts the form to the chosen template. A "bulk" template enables both file options with
        /// the text option checked and disables the position boxes, since its layout is stored in
        /// Parameters. Other templates need at least one TemplateData row and enable the position
        /// boxes for both file kinds. The placeholder disables and empties everything.
        /// </summary>
        private void cboxTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboxTransType.SelectedIndex > 0)
                {
                    // Comments are reset for each new choice and groupBox5, holding comments and
                    // the decimal option, is opened.
                    txtComments.Text = string.Empty;
                    groupBox5.Enabled = true;
                    if (!string.IsNullOrEmpty(cboxTransType.Text))
                    {
                        string uploadType = Common.SelectSingleString("Select TemplateType From Templates Where TemplName= '" + cboxTransType.Text.Replace("'", "&#39") + "' ");
                        if (uploadType == "bulk")
                        {
                            // Position boxes are emptied as well as disabled, so no positions
                            // remain from an earlier non-bulk choice.
                            groupBox3.Enabled = false;
                            groupBox4.Enabled = false;
                            txtNameExcel.Text = string.Empty;
                            txtAmtExcel.Text = string.Empty;
                            txtNameStarttext.Text = string.Empty;
                            txtNameEndtext.Text = string.Empty;
                            txtAmtStarttext.Text = string.Empty;
                            txtAmtEndtext.Text = string.Empty;
                            rbbtnUploadTextFile.Enabled = true;
                            rbbtnUploadExcelFile.Enabled = true;
                            // Setting Checked raises both CheckedChanged handlers, which also
                            // clear the Excel inputs; the explicit group settings that follow
                            // agree with what the handlers set.
                            rbbtnUploadTextFile.Checked = true;
                            rbbtnUploadExcelFile.Checked = false;
                            if(rbbtnUploadTextFile.Checked)
                            {
                                groupBox1.Enabled = true;
                                groupBox2.Enabled = false;
                            }
                            else
                            {
                                groupBox2.Enabled = true;
                                groupBox1.Enabled = false;
                            }
                            
                        }
                        else
                        {
                            string TemplID = Common.SelectSingleString("Select TemplID From Templates Where TemplName= '" + cboxTransType.Text.Replace("'", "&#39") + "' ");
                            string selquery = "Select * From TemplateData Where TemplID = " + TemplID + "  ";
                            DataTable dt = Common.SelectMultipleString(selquery);
                            // A non-bulk template with no TemplateData rows has nothing to merge
                            // into, so it is refused and every input except the drop-down is
                            // locked.
                            if (dt.Rows.Count > 0)
                            {
                                rbbtnUploadTextFile.Enabled = true;
                                rbbtnUploadExcelFile.Enabled = true;
                                rbbtnUploadTextFile.Checked = true;
                                // Both parameter boxes stay enabled, but of the two path boxes
                                // only the one for the checked option is left enabled by the check
                                // below.
                                groupBox3.Enabled = true;
                                groupBox4.Enabled = true;
                                groupBox1.Enabled = true;
                                groupBox2.Enabled = true;
                                if (rbbtnUploadTextFile.Checked)
                                {
                                    groupBox1.Enabled = true;
                                    groupBox2.Enabled = false;
                                }
                                else
                                {
                                    groupBox2.Enabled = true;
                                    groupBox1.Enabled = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("There is no transcation for template.", "FENNETIX [10358]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                groupBox3.Enabled = false;
                                groupBox4.Enabled = false;
                                groupBox1.Enabled = false;
                                groupBox2.Enabled = false;
                                rbbtnUploadTextFile.Checked = false;
                                rbbtnUploadExcelFile.Checked = false;
                                rbbtnUploadTextFile.Enabled = false;
                                rbbtnUploadExcelFile.Enabled = false;
                                txtNameExcel.Text = string.Empty;
                                txtAmtExcel.Text = string.Empty;
                                txtNameStarttext.Text = string.Empty;
                                txtNameEndtext.Text = string.Empty;
                                txtAmtStarttext.Text = string.Empty;
                                txtAmtEndtext.Text = string.Empty;
                                return;
                            }
                        }

                    }
                }
                else
                {
                    // The placeholder returns the form to its idle state; unchecking the radio
                    // buttons also clears both paths through their handlers.
                    groupBox3.Enabled = false;
                    groupBox4.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                    groupBox5.Enabled = false;
                    txtComments.Text = string.Empty;
                    rbbtnUploadTextFile.Checked = false;
                    rbbtnUploadExcelFile.Checked = false;
                    rbbtnUploadTextFile.Enabled = false;
                    rbbtnUploadExcelFile.Enabled = false;
                    txtNameExcel.Text = string.Empty;
                    txtAmtExcel.Text = string.Empty;
                    txtNameStarttext.Text = string.Empty;
                    txtNameEndtext.Text = string.Empty;
                    txtAmtStarttext.Text = string.Empty;
                    txtAmtEndtext.Text = string.Empty;
                    return;
                }


                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator" , "FENNETIX [10359]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblCount.ForeColor = Color.Red;
                lblCount.Text = "";
                return;
            }
        }        

        /// <summary>
        /// Turns a sequence of objects into a DataTable with one column per public property of the
        /// first element's runtime type. Nullable property types are unwrapped to their underlying
        /// type, since a DataColumn cannot take Nullable&lt;T&gt;, and null values are stored as
        /// DBNull. A null or empty sequence yields a table with no columns.
        /// </summary>
        public static DataTable LINQResultToDataTable<T>(IEnumerable<T> Linqlist)
        {
            DataTable dt = new DataTable();
            PropertyInfo[] columns = null;

            if (Linqlist == null) return dt;

            foreach (T Record in Linqlist)
            {

                // Columns are built once from the first record; every later record is written
                // through the same PropertyInfo list.
                if (columns == null)
                {
                    columns = Record.GetType().GetProperties();
                    foreach (PropertyInfo GetProperty in columns)
                    {
                        Type colType = GetProperty.PropertyType;

                        if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        dt.Columns.Add(new DataColumn(GetProperty.Name, colType));
                    }
                }
                DataRow dr = dt.NewRow();
                foreach (PropertyInfo pinfo in columns)
                {
                    dr[pinfo.Name] = pinfo.GetValue(Record, null) == null ? DBNull.Value : pinfo.GetValue
            (Record, null);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace reach the box; the other position
        /// and row boxes below use the same rule, and the designer caps them at two or three
        /// characters.
        /// </summary>
        private void txtNameExcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        
        private void txtAmtExcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtNameStarttext_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtNameEndtext_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtAmtStarttext_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtAmtEndtext_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtSheetIndexExcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void txtStartRowExcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores each collected error as its own RecordUploadErrors row: a row with three messages
        /// yields three inserts, all carrying that row's number.
        /// </summary>
        public void SaveUploadRecordErrorsToDB(string TemplID, string TemplName, List<UploadRecErrorInfo> upldRecErrs)
        {
            // The form clears the path of whichever option is unchecked, so the filled path
            // belongs to the file just uploaded; only its file name, without the folder, is
            // stored.
            var fileName = Path.GetFileName(string.IsNullOrWhiteSpace(txtTextFilePath.Text) ? txtExcelFilePath.Text : txtTextFilePath.Text);
            foreach (var recErr in upldRecErrs)
            {
                foreach (var errMessage in recErr.ErrorMessages)
                {
                    // UTC time as yyyy-MM-dd HH:mm:ss, wrapped in # in the SQL, the date literal
                    // form Access SQL reads.
                    var utcNowStr = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
                    // Every text value passes through EscapeSqlValue; RowNumber is an int and goes
                    // in unquoted.
                    Common.ExecuteStatement(
                          " INSERT INTO RecordUploadErrors (TemplID, TemplName, FileName, RowNumber, ErrorMessage, UploadedBy, UploadedOn) "
                        + $" VALUES ('{EscapeSqlValue(TemplID)}', '{EscapeSqlValue(TemplName)}', '{EscapeSqlValue(fileName)}', {recErr.RowNumber}, '{EscapeSqlValue(errMessage)}', '{Common.EveUser}', #{utcNowStr}#)");
                }
            }
        }

        /// <summary>
        /// Replaces every character other than ASCII letters and digits with a space, collapses
        /// runs of whitespace and trims, so " A/C 12-34 " becomes "A C 12 34". Null, empty or
        /// whitespace-only input returns an empty string.
        /// </summary>
        private string removeSpecialChars(string inputStr)
        {
            if(string.IsNullOrWhiteSpace(inputStr)) return string.Empty;
            var nonAlphaNumerals = Regex.Replace(inputStr, @"[^a-zA-Z0-9]", " ");
            var spacesRemoved = Regex.Replace(nonAlphaNumerals, @"\s+", " ");
            return spacesRemoved.Trim();
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal:
        /// "O'Neil" becomes "O''Neil". null passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void Test()
        {
            string constr = Settings.Default.Conn;

            DataTable oletable = new DataTable();
            oletable.Columns.Add("ID");
            oletable.Columns.Add("TemplID");
            oletable.Columns.Add("FileType");
            oletable.Columns.Add("Name");
            oletable.Columns.Add("AcNo");
            oletable.Columns.Add("BCode");
            oletable.Columns.Add("BRCode");
            oletable.Columns.Add("Amount");
            oletable.Columns.Add("Paticulars");
            oletable.Columns.Add("Comments");

            oletable.Rows.Add("1", "1", "1", "1", "1", "1", "1", "1", "1", "1");
            AccessBulkCopy(oletable, constr);
        }
    }
}
