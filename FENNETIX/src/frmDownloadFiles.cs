/*
 * Builds a fixed-width transfer file from the rows of UploadFile, the first Settings row and the
 * chosen debit account and company, then opens a report for it. The click handler sums the
 * amounts, works out a commission by the configured type, and writes one header record for the
 * total, one record per upload row and two commission records. The whole text is then encrypted
 * with AES under a key the user confirms at a prompt, and only the Base64 result goes to the
 * chosen file. Both loaders put a placeholder item at index 0, which the selection handler and the
 * click handler use to tell a real choice from none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmDownloadFiles : Form
    {
        /// <summary>
        /// InitializeComponent also wires the Load, selection-change and button click handlers, so
        /// these only run after it.
        /// </summary>
        public frmDownloadFiles()
        {
            InitializeComponent();
        }

        private void frmDownloadFiles_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadAccount catches its own errors, so a failed query leaves the list as it was
                // and the next line can still run.
                LoadAccount();
                cbAccNo.DropDownStyle = ComboBoxStyle.DropDownList;
                // Moving to index 0 fires cbAccNo_SelectedIndexChanged, which disables the button.
                // If the list is empty, this assignment throws and only the message below is
                // shown.
                cbAccNo.SelectedIndex = 0;

                LoadCompany();               
                CompanyNames.DropDownStyle = ComboBoxStyle.DropDownList;
                CompanyNames.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10097]", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Both code tables must hold at least one row before any file is built, and both
                // checks show the same message.
                if (Common.SelectMultipleString("Select * From Banks").Rows.Count == 0)
                {
                    MessageBox.Show("Please upload bank & branch codes.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (Common.SelectMultipleString("Select * From Branches").Rows.Count == 0)
                {
                    MessageBox.Show("Please upload bank & branch codes.", "FENNETIX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Index 0 is always the placeholder or blank item from LoadAccount, so requiring
                // an index above 0 means a real account was picked.
                if (!string.IsNullOrEmpty(cbAccNo.Text) && cbAccNo.SelectedIndex > 0)
                {
                    if (!string.IsNullOrEmpty(CompanyNames.Text) && CompanyNames.SelectedIndex> 0)
                    {
                        SaveFileDialog dialog = new SaveFileDialog();

                        DateTime now = DateTime.Now;
                        // Day, month, hour, minute and second are padded to two digits and the
                        // year is written in full, giving a 14-character stamp in
                        // day-month-year-time order.
                        string dateformat = now.Day.ToString("00") + now.Month.ToString("00") + now.Year + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");
                        DataTable dtdetails = Common.SelectMultipleString("Select * From Settings ");

                        string Cname = CompanyNames.Text;

                        // Apostrophes are doubled so the company name stays inside the SQL string
                        // literal.
                        Common.SelectSingleInteger($" SELECT Company.[ID], Company.[CompanyName]  FROM Company  Where Company.CompanyName = '{Cname.Replace("'", "''")}'; ");

                        // An empty Settings table makes this row lookup throw, and the outer catch
                        // handles it. Stored "&#39" sequences in CUMMID become apostrophes before
                        // the stamp is added.
                        string CUMMITEID = dtdetails.Rows[0]["CUMMID"].ToString().Replace("&#39", "'") + dateformat;

                         dialog.FileName = CUMMITEID + ".txt";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Ordering by ID1 fixes the order of the detail records, and the first
                            // row found here also chooses the header layout and its narration.
                            DataTable dt = Common.SelectMultipleString("Select * From UploadFile Order By ID1 ");
                            if (dt.Rows.Count > 0)
                            {
                                if (dtdetails.Rows.Count > 0)
                                {
                                    // The file is created or truncated here, before the key prompt
                                    // in Encrypt, so a later exception leaves it empty.
                                    using (StreamWriter stream = new StreamWriter(dialog.FileName))
                                    {
                                        string line = string.Empty;
                                        string dc = string.Empty;
                                        // "Credit" gives "C" and any other non-empty value gives
                                        // "D". An empty value leaves dc empty, so the header
                                        // branches write nothing and each detail record loses its
                                        // one-character indicator column.
                                        string DebitCredit = dtdetails.Rows[0]["DebitCredit"].ToString(); // credit.
                                        var time = DateTime.Today;
                                        // Month and day are padded to two digits for the
                                        // commission narration below.
                                        string Day = time.Day.ToString().PadLeft(2, '0');
                                        string Month = time.Month.ToString().PadLeft(2, '0');

                                        decimal total = 0, commission = 0;
                                        string CommissionType = dtdetails.Rows[0]["ComsnType"].ToString(); // flat Rate.

                                        string CUMMITEE = CompanyNames.Text;
                                        string Narration = string.Empty;

                                        // Only the first upload row's Comments is used, and it
                                        // appears only in the header record.
                                        Narration = dt.Rows[0]["Comments"].ToString();

                                        if (!string.IsNullOrEmpty(DebitCredit))
                                        {
                                            if (DebitCredit == "Credit")
                                            {
                                                dc = "C";
                                            }
                                            else
                                            {
                                                dc = "D";
                                            }
                                        }

                                        // The total covers every upload row before any record is
                                        // written, because the header needs it first.
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            string amt = dt.Rows[i]["Amount"].ToString();

                                            // A blank amount counts as zero. A non-numeric amount
                                            // makes Convert.ToDecimal throw into the outer catch.
                                            if (string.IsNullOrEmpty(amt))
                                            {
                                                amt = "0";
                                            }
                                            total += Convert.ToDecimal(amt);
                                        }

                                        // The type strings are compared case-sensitively. An empty
                                        // or unknown type leaves commission at zero.
                                        if (!string.IsNullOrEmpty(CommissionType))
                                        {
                                            if (CommissionType == "percentage")
                                            {
                                                string CommissionPer = dtdetails.Rows[0]["ComsnPercentage"].ToString();
                                                
                                                if (!string.IsNullOrEmpty(CommissionPer) && Convert.ToDecimal(CommissionPer) > 0)
                                                {
                                                    // For example, a total of 2000 at 1.5 percent gives
                                                    // 2000 × 0.015 = 30. A zero or negative percentage
                                                    // leaves commission at zero.
                                                    commission = total * (Convert.ToDecimal(CommissionPer) / 100);
                                                }
                                            }
                                            else if(CommissionType == "bulk")
                                            {
                                                // An empty or non-numeric TransCount makes int.Parse
                                                // throw into the outer catch.
                                                int TransCount = int.Parse(dtdetails.Rows[0]["TransCount"].ToString());

                                                // Only a row count strictly above TransCount uses
                                                // per-row rates. For example, with 12 rows,
                                                // TransCount 10, 4 rows with BCode 7278, a rate of 5
                                                // for those and 8 for the others, commission is 4 ×
                                                // 5 + 8 × 8 = 84.
                                                if(dt.Rows.Count > TransCount)
                                                {
                                                    string ComsnAmtforCount = dtdetails.Rows[0]["ComsnAmtforCount"].ToString();
                                                    string ComsnAmtforOtherbank = dtdetails.Rows[0]["ComsnAmtforOtherbank"].ToString();                                               
                                                    // A second query counts the rows with BCode 7278,
                                                    // and the rows that remain are charged at the other
                                                    // rate.
                                                    DataTable dtseyBank = Common.SelectMultipleString("Select * From UploadFile where BCode = '7278' ");
                                                    if (dtseyBank.Rows.Count > 0 && !string.IsNullOrEmpty(ComsnAmtforCount))
                                                    {
                                                        decimal seyBank = dtseyBank.Rows.Count * Convert.ToDecimal(ComsnAmtforCount);
                                                        commission = commission + seyBank;
                                                    }

                                                    // The other rows are found by subtraction from the
                                                    // full row count, so every row is charged exactly
                                                    // once.
                                                    int countOthers = dt.Rows.Count - dtseyBank.Rows.Count;
                                                    if (countOthers > 0 && !string.IsNullOrEmpty(ComsnAmtforOtherbank))
                                                    {
                                                        decimal otherBanks = countOthers * Convert.ToDecimal(ComsnAmtforOtherbank);
                                                        commission = commission + otherBanks;
                                                    }
                                                    
                                                }
                                                else if(dt.Rows.Count <= TransCount)
                                                {
                                                    // At or below the threshold one default amount
                                                    // applies, whatever the row count.
                                                    string ComsnDefault = dtdetails.Rows[0]["DefComsn"].ToString();

                                                    if (!string.IsNullOrEmpty(ComsnDefault))
                                                    {
                                                        commission = Convert.ToDecimal(ComsnDefault);
                                                    }
                                                }
                                            }
                                            else if (CommissionType == "flat")
                                            {
                                                string flatRate = dtdetails.Rows[0]["FlatRate"].ToString();

                                                if (!string.IsNullOrEmpty(flatRate))
                                                {
                                                    // A flat rate replaces any value and ignores both
                                                    // the row count and the total.
                                                    commission = Convert.ToDecimal(flatRate);
                                                }
                                            }
                                        }

                                        // Thirteen characters plus " Commis" (7 characters)
                                        // exactly fills the 20-character narration of the last
                                        // record.
                                        if (Cname.Length > 13)
                                        {
                                            CUMMITEE = Cname.Substring(0, 13);
                                        }

                                        // The header layout depends only on the first upload row's
                                        // BCode. In both branches the header takes the opposite
                                        // indicator to the detail records, so it balances their
                                        // total against the chosen account.
                                        if (dt.Rows[0]["BCode"].ToString() == "7278")
                                        {
                                            if (dc == "C")
                                            {
                                                // Account, 16 columns left-aligned, then the
                                                // indicator, then the total right-aligned in 17
                                                // columns, such as 1234.5 becoming ten spaces and
                                                // "1234.50". The 72 blank columns match the
                                                // 10+5+4+3+20+12+12+6 blank fields of the other
                                                // layout, so both headers have the same width.
                                                // PadRight and PadLeft never cut, so a longer value
                                                // widens the record.
                                                line += cbAccNo.Text.Replace(" ", "").Trim().PadRight(16, ' ') + "D" + total.ToString("0.00").PadLeft(17, ' ') + "".PadRight(72, ' ') +  Narration.Replace("&#39", "'").PadRight(20, ' ');
                                            }
                                            else if (dc == "D")
                                            {
                                                line += cbAccNo.Text.Replace(" ", "").Trim().PadRight(16, ' ') + "C" + total.ToString("0.00").PadLeft(17, ' ') + "".PadRight(72, ' ') +  Narration.Replace("&#39", "'").PadRight(20, ' ');
                                            }
                                        }
                                        else
                                        {
                                            if (dc == "C")
                                            {
                                                // The blank fields add up to the same 72 columns.
                                                // Only this layout trims leading spaces from the
                                                // narration.
                                                line += cbAccNo.Text.Replace(" ", "").Trim().PadRight(16, ' ') + "D" + total.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ')  + "".PadLeft(5, ' ') + "".PadRight(4, ' ') + "".PadRight(3, ' ') + "".PadRight(20, ' ') + "".PadRight(12, ' ') + "".PadRight(12, ' ') + "".PadRight(6, ' ') + Narration.Replace("&#39", "'").TrimStart().PadRight(20, ' ');
                                            }
                                            else if (dc == "D")
                                            {
                                                line += cbAccNo.Text.Replace(" ", "").Trim().PadRight(16, ' ') + "C" + total.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ') + "".PadLeft(5, ' ') + "".PadRight(4, ' ') + "".PadRight(3, ' ') + "".PadRight(20, ' ') + "".PadRight( 12, ' ') +  "".PadRight(12, ' ') + "".PadRight(6, ' ') + Narration.Replace("&#39", "'").TrimStart().PadRight(20, ' ');
                                            }
                                        }


                                        // Each record ends with Environment.NewLine, except the
                                        // last commission record.
                                        line += Environment.NewLine;

                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            string BCode = dt.Rows[i]["BCode"].ToString();

                                            string templateID = dt.Rows[i]["TemplID"].ToString();
                                            // Parsing TemplID to int means only a number is joined
                                            // into the query text. An empty or non-numeric TemplID
                                            // throws into the outer catch.
                                            string template = Common.SelectSingleString("Select TemplName From Templates Where TemplID = " + int.Parse(templateID));
                                            string[] templName = template.Split('-');

                                            decimal amt = 0;
                                            // A blank amount becomes 0.00 in the record, matching
                                            // how the total treated it.
                                            if (!string.IsNullOrEmpty(dt.Rows[i]["Amount"].ToString()))
                                            {
                                                amt = Convert.ToDecimal(dt.Rows[i]["Amount"].ToString());
                                            }

                                            if (BCode == "7278")
                                            {
                                                // For BCode 7278 the payee's own account number
                                                // takes the first field and the routing block stays
                                                // blank.
                                                line += dt.Rows[i]["AcNo"].ToString().Replace(" ", "").Trim().PadRight(16, ' ') + dc + amt.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ') + "".PadLeft(5, ' ') + "".PadRight(4, ' ') + "".PadRight(3, ' ') + "".PadRight(20, ' ') + "".PadRight(12, ' ') + "".PadRight(12, ' ') + "".PadRight(6, ' ') + dt.Rows[i]["Paticulars"].ToString().TrimStart().PadRight(20, ' ');
                                            }
                                            else
                                            {
                                                if (dtdetails.Rows.Count > 0)
                                                {
                                                    // For other banks the first field is OtherBankAcNo
                                                    // from Settings, and the 72-column block carries the
                                                    // slip code, bank code, branch code, payee name,
                                                    // chosen account and payee account. The two account
                                                    // fields are zero-filled on the left to 12 digits,
                                                    // so "12345" becomes "000000012345". Here the chosen
                                                    // account keeps any spaces, unlike in the header.
                                                    line += dtdetails.Rows[0]["OtherBankAcNo"].ToString().Replace(" ", "").Trim().PadRight(16, ' ') + dc + amt.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ') + dtdetails.Rows[0]["SlipTransCode"].ToString().PadLeft(5, ' ') + BCode.PadRight(4, ' ') + dt.Rows[i]["BRCode"].ToString().PadRight(3, ' ') + dt.Rows[i]["Name"].ToString().PadRight(20, ' ') + cbAccNo.Text.PadLeft(12,'0') + dt.Rows[i]["AcNo"].ToString().PadLeft(12, '0') + "".PadRight(6, ' ') + dt.Rows[i]["Paticulars"].ToString().PadRight(20, ' ');
                                                }
                                            }
                                            line += Environment.NewLine;

                                            // The loop runs on the UI thread, so Refresh forces
                                            // the label to repaint. The count starts at 0 for the
                                            // first record.
                                            Lblprocess.ForeColor = Color.Red;
                                            Lblprocess.Text = "Downloading " + i.ToString();
                                            Lblprocess.Refresh();

                                        }
                                        Lblprocess.ForeColor = Color.Green;
                                        Lblprocess.Text = "Completed";
                                        
                                        // The label is cleared before the key prompt and the
                                        // report.
                                        Lblprocess.Text = string.Empty;

                                        // These two trailing records debit the chosen account and
                                        // credit CommACNO with the same commission, so they cancel
                                        // each other out. The narration "FENNETIX Commis_" plus month
                                        // and day is 16 characters, padded to 20.
                                        line += cbAccNo.Text.Replace(" ", "").Trim().PadRight(16, ' ') + "D" + commission.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ') + "".PadLeft(5, ' ') + "".PadRight(4, ' ') + "".PadRight(3, ' ') + "".PadRight(20, ' ') + "".PadRight(12, ' ') + "".PadRight(12, ' ') + "".PadRight(6, ' ') + ("FENNETIX Commis_"+ Month + Day).PadRight(20, ' ');

                                        // This newline separates the two commission records, and
                                        // nothing follows the second one.
                                        line += Environment.NewLine;

                                        // CommACNO is padded but not stripped of spaces, and the
                                        // narration is the 13-character company prefix plus "
                                        // Commis".
                                        line += dtdetails.Rows[0]["CommACNO"].ToString().PadRight(16, ' ') + "C" + commission.ToString("0.00").PadLeft(17, ' ') + "".PadRight(10, ' ') + "".PadLeft(5, ' ') + "".PadRight(4, ' ') + "".PadRight(3, ' ') + "".PadRight(20, ' ') + "".PadRight(12, ' ') + "".PadRight(12, ' ') + "".PadRight(6, ' ') + (CUMMITEE + " Commis").PadRight(20, ' ');

                                        // The entire file text is encrypted as one string. The key
                                        // prompt inside Encrypt blocks here, and the file receives
                                        // only the Base64 text.
                                        var encryptedText = Encrypt(line);
                                        stream.Write(encryptedText);

                                        // This runs while the StreamWriter is still open, so the
                                        // file is flushed and closed only after the report call
                                        // returns.
                                        LoadReport(Cname, CUMMITEID);
                                        
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Please set general settings", "FENNETIX [10098]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            else
                            {
                                MessageBox.Show("There is no transaction", "FENNETIX [10099]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select company", "FENNETIX [10391]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please select debit account", "FENNETIX [10100]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10101]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns str.Length / chunkSize whole chunks and drops any remainder. For example, length
        /// 10 with chunk size 4 gives two chunks and leaves 2 characters out. A chunk size of 0
        /// throws DivideByZeroException.
        /// </summary>
        static IEnumerable<string> SplitByLength(string str, int chunkSize)
        {
            return Enumerable.Range(0, str.Length / chunkSize)
                .Select(i => str.Substring(i * chunkSize, chunkSize));
        }

        /// <summary>
        /// Opens the report form for the given company, the chosen account text and the generated
        /// file code.
        /// </summary>
        private void LoadReport(string company,string seccode)
        {
            try
            {
                // Check whether the form is already open.
                foreach (Form form in Application.OpenForms)
                {
                    // If a report form is already open, it is only activated and returns without
                    // getting the new company or code.
                    if (form is ViewFENNETIXReport)
                    {
                        // form found
                        form.Activate();
                        return;
                    }
                }

                // Set to form.
                ViewFENNETIXReport frm = new ViewFENNETIXReport();

                // The report is loaded before Show, so the form first appears with its data.
                frm.LoadFENNETIXReport(company, cbAccNo.Text, seccode);

                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10102]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadAccount()
        {
            try
            {
                // The query runs before the list is cleared, so a failure leaves the old items in
                // place.
                DataTable dt = Common.SelectMultipleString("SELECT Acc_NO  FROM Debit_Account ");
                cbAccNo.Items.Clear();
                // With no accounts, the single blank item still lets the Load handler select index
                // 0 and keeps the button disabled.
                cbAccNo.Items.Add("");
                if (dt.Rows.Count > 0)
                {
                    // With accounts, the blank item is replaced by the prompt at index 0, so every
                    // real account sits at index 1 or above.
                    cbAccNo.Items.Clear();
                    cbAccNo.Items.Add("---Select Debit Accounts---");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string AccNo = dt.Rows[i]["Acc_NO"].ToString();

                        cbAccNo.Items.Add(AccNo);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10103]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void LoadCompany()
        {
            try
            {
                // Company names load into the same index layout as accounts, so the click
                // handler's index check works the same way.
                DataTable dt = Common.SelectMultipleString("SELECT CompanyName  FROM Company ");
                CompanyNames.Items.Clear();
                // The same pattern as accounts applies. Stored "&#39" sequences are shown as
                // apostrophes, and the click handler escapes them back for its query.
                CompanyNames.Items.Add("");
                if (dt.Rows.Count > 0)
                {
                    CompanyNames.Items.Clear();
                    CompanyNames.Items.Add("---Select Company Name---");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string com = dt.Rows[i]["CompanyName"].ToString();

                        // Names are shown with apostrophes, and this shown text is what the click
                        // handler uses as Cname.
                        CompanyNames.Items.Add(com.Replace("&#39", "'"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10382]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cbAccNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a real account enables the button. The company choice is checked later, in
                // the click handler.
                if (cbAccNo.SelectedIndex > 0)
                {
                    btnDownloadFile.Enabled = true;
                }
                else
                {
                    btnDownloadFile.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Please contact system administrator", "FENNETIX [10104]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // key genaration with key byte.
       
        public static string Encrypt(string text)
        {
            // Four random bytes become an unsigned integer taken modulo 1000, so the offered key
            // ends in a number from 0 to 999. For example, 123456789 gives "789".
            byte[] seedBytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(seedBytes);
            }
            String seed = (BitConverter.ToUInt32(seedBytes, 0) % 1000).ToString();

            string offeredPassword = "YOUR_ENCRYPTION_PASSWORD" + seed;
            // The key is the one typed at the prompt; a cancelled or empty answer keeps the offered one.
            string password = Microsoft.VisualBasic.Interaction.InputBox("Key :", "FENNETIX", offeredPassword);
            if (string.IsNullOrEmpty(password))
            {
                password = offeredPassword;
            }
            // Encoding.Unicode gives two bytes per character, and Decrypt must decode with the
            // same encoding.
            byte[] bytesToBeEncrypted = Encoding.Unicode.GetBytes(text);

            using (Aes aes = Aes.Create())
            {
                // The salt is fixed and the same as in Decrypt, so one password always yields the
                // same key and IV.
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D }); // Create salt byte.

                // random whole key with key and chiper.   
                aes.Key = key.GetBytes(32); // KEY.
                // The IV is the next 16 bytes of the same derived stream after the 32-byte key, so
                // it depends only on the password.
                aes.IV = key.GetBytes(16); // IV.

                using (MemoryStream ms = new MemoryStream()) // Stream Chip.
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                        // Closing the CryptoStream writes the final padded block before the buffer
                        // is read. For example, a 126-character record is 252 bytes, padded to 256
                        // with the default PKCS7 padding, which becomes 344 Base64 characters.
                        cs.Close();
                    }
                    text = Convert.ToBase64String(ms.ToArray());
                }
            }

            return text;

        }
        // password is the key that Encrypt used.
        public static string Decrypt(string text, string password)
        {
            // The input must be the Base64 text that Encrypt produced, or FromBase64String throws
            // a FormatException.
            byte[] bytesToBeDecrypted = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create())
            {
                // The same salt and the same order of key then IV make the derivation repeat
                // Encrypt's exactly for the same password.
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D });

                aes.Key = key.GetBytes(32); // set 32bytes for the AES-256 KEY
                aes.IV = key.GetBytes(16); // set 16bytes of CBC IV


                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        cs.Close();
                    }
                    // The bytes are read back as UTF-16 to match Encrypt, and the result is the
                    // text with its newlines.
                    text = Encoding.Unicode.GetString(ms.ToArray());
                }
            }

            return text;

        }
     
    }
}
