/*
 * Replaces the contents of the Banks and Branches tables with the records in a pipe-delimited text
 * file. The browse button puts a chosen .txt path into the read-only text box. The update button
 * checks that path and counts the lines to size the progress bar. If either table already has
 * rows, it asks for confirmation and then calls ImportCodesFile. ImportCodesFile validates the
 * layout, empties both tables and inserts one row per line, signalling an early stop through the
 * shared processstop field.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace FENNETIX
{
    public partial class frmDownloadBBCodes : Form
    {
        /// <summary>
        /// Set false at the start of each import and true when ImportCodesFile has already shown
        /// its own message and reset the controls, so the click handler knows to return without a
        /// completion message.
        /// </summary>
        bool processstop;
        public frmDownloadBBCodes()
        {
            InitializeComponent();
        }

        private void btnDownloadBBList_Click(object sender, EventArgs e)
        {
            try
            {
                if(string.IsNullOrEmpty(txtfilepath.Text))
                {
                    MessageBox.Show("Please select a file path.", "FENNETIX [10086]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtfilepath.Focus();
                    return;
                }

                // Both tables are read only to choose the path: insert straight away when both are
                // empty, otherwise ask before overwriting.
                DataTable dtBank = Common.SelectMultipleString("Select * From Banks");
                DataTable dtBranch = Common.SelectMultipleString("Select * From Branches");

                btnDownloadBBList.Enabled = false;
                btnFileBrowse.Enabled = false;

                ControlBox = false;

                string BBCodesFile = txtfilepath.Text.Trim();

                // The line count becomes the progress bar maximum; a missing or unreadable file
                // throws here and lands in the catch block below.
                int RecordsCount = File.ReadLines(BBCodesFile).Count();

                // An empty file stops the run before either table is touched, restoring the
                // controls and clearing the path.
                if(RecordsCount == 0)
                {
                    MessageBox.Show("Please select a valid file to upload.", "FENNETIX [10087]", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    lblPer.Text = string.Empty;

                    Cursor = Cursors.Default;

                    btnDownloadBBList.Enabled = true;
                    btnFileBrowse.Enabled = true;
                    txtfilepath.Text = string.Empty;
                    ControlBox = true;

                    txtfilepath.Focus();

                    return;
                }

                pgbarBBList.Maximum = RecordsCount;
                pgbarBBList.Value = 0;

                if(dtBank.Rows.Count <= 0 && dtBranch.Rows.Count <= 0)
                {
                    Cursor = Cursors.WaitCursor;

                    lblPer.Text = "Inserting...";

                    if(File.Exists(BBCodesFile)) //if the file exists
                    {
                        ImportCodesFile(BBCodesFile);

                        // ImportCodesFile has already reset the form when it stops, so nothing
                        // more is done here.
                        if(processstop)
                        {
                            return;
                        }
                        else
                        {
                            MessageBox.Show("Insertion completed...", "FENNETIX [10088]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Are you sure, do you want to update?", "FENNETIX [10089]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if(dr == DialogResult.Yes)
                    {
                        Cursor = Cursors.WaitCursor;

                        lblPer.Text = "Updating...";

                        if(File.Exists(BBCodesFile)) //if the file exists
                        {
                            ImportCodesFile(BBCodesFile);

                            if(processstop)
                            {
                                return;
                            }
                            else
                            {
                                MessageBox.Show("Updation completed...", "FENNETIX [10090]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if(dr == DialogResult.No)
                    {
                        // Declining restores the form; the reset after this if/else then runs as
                        // well.
                        pgbarBBList.Value = 0;

                        lblPer.Text = string.Empty;

                        Cursor = Cursors.Default;

                        btnDownloadBBList.Enabled = true;
                        btnFileBrowse.Enabled = true;
                        txtfilepath.Text = string.Empty;
                        ControlBox = true;
                    }
                }

                // Final reset after a completed insert, a completed update or a declined prompt,
                // so the form is ready for another file.
                pgbarBBList.Value = 0;

                lblPer.Text = string.Empty;

                Cursor = Cursors.Default;

                btnDownloadBBList.Enabled = true;
                btnFileBrowse.Enabled = true;
                txtfilepath.Text = string.Empty;
                ControlBox = true;
            }
            catch(Exception)
            {
                // The path is kept here, so the same file can be retried once the problem is
                // resolved.
                Cursor.Current = Cursors.Default;

                pgbarBBList.Value = 0;

                lblPer.Text = string.Empty;

                btnDownloadBBList.Enabled = true;
                btnFileBrowse.Enabled = true;
                ControlBox = true;

                MessageBox.Show("Please contact system administrator.", "FENNETIX [10091]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void ImportCodesFile(string filePath)
        {
            try
            {
                // Cleared on every call so that an earlier failed run cannot make a later
                // successful one look stopped.
                processstop = false;

                int k = 0;

                //Process the pipe-delimited file
                string[] lines = File.ReadAllLines(filePath);

                // The first field of the first line must trim to exactly 4 characters, and every
                // line needs at least 3 pipe-separated fields; "ABCD|-|Some Bank" passes, while
                // any line like "ABCD|001" rejects the whole file.
                if(lines[0].Split('|')[0].Trim().Length != 4 || lines.Any(l => l.Split('|').Length < 3))
                {
                    MessageBox.Show("Please select a valid file to upload.", "FENNETIX [10092]", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    pgbarBBList.Value = 0;

                    lblPer.Text = string.Empty;

                    Cursor = Cursors.Default;

                    btnDownloadBBList.Enabled = true;
                    btnFileBrowse.Enabled = true;
                    txtfilepath.Text = string.Empty;
                    ControlBox = true;

                    txtfilepath.Focus();

                    processstop = true;
                    return;
                }

                // Deletion only happens after the layout check passes, so a rejected file leaves
                // the existing tables unchanged.
                Common.ExecuteStatement("DELETE FROM Banks");
                Common.ExecuteStatement("DELETE FROM Branches");

                // Number of lines per one percent of progress. For example, 2500 lines gives 25,
                // so the label changes every 25 lines; below 200 lines the division gives 0 or 1,
                // which Max raises to 1, so the label updates on every line.
                var LinesPerPercent = Math.Max(1, pgbarBBList.Maximum / 100);

                foreach(string line in lines)
                {
                    string[] words = line.Split('|');
                    
                    // The loop runs on the UI thread, so this lets the form repaint and process
                    // messages between database calls.
                    Application.DoEvents();

                    // A "-" in the second field marks a bank line (code, -, name); any other value
                    // is a branch line (bank code, branch code, branch name). Codes have single
                    // quotes doubled inside the SQL literal, and names have them replaced with a
                    // backtick.
                    if(words[1].Trim() == "-")
                    {
                        // Each new id is one more than the current maximum, so ids rise by one per
                        // inserted row.
                        int Id = Common.SelectSingleInteger("select (MAX(BID) + 1) from Banks");

                        //insert records on Banks table
                        Common.ExecuteStatement("INSERT INTO Banks (BID,BCode,BName) VALUES(" + Id + ", '" + words[0].Trim().Replace("'", "''") + "', '" + words[2].Trim().Replace("'", "`") + "');");
                    }

                    if(words[1].Trim() != "-")
                    {
                        int BRId = Common.SelectSingleInteger("(select (MAX(BRID) + 1) from Branches)");

                        //insert records on Branches table
                        Common.ExecuteStatement("INSERT INTO Branches (BRID,BRCode,BRName,BCode) VALUES(" + BRId + ", '" + words[1].Trim().Replace("'", "''") + "', '" + words[2].Trim().Replace("'", "`") + "', '" + words[0].Trim().Replace("'", "''") + "');");
                    }

                    // Counts every line, bank or branch, against the maximum taken from the line
                    // count in the click handler.
                    pgbarBBList.Value = pgbarBBList.Value + 1;

                    k = k + 1;
                    if(k == LinesPerPercent)
                    {
                        Application.DoEvents();
                        // Integer percentage of lines done; for example, 50 of 200 lines shows "25
                        // %".
                        lblPer.Text = (pgbarBBList.Value * 100 / pgbarBBList.Maximum).ToString() + " %";
                        k = 0;
                    }
                }
            }
            catch(Exception)
            {
                // Rows deleted or inserted before the failure stay as they are; processstop makes
                // the caller return without its own reset.
                MessageBox.Show("Please contact system administrator.", "FENNETIX [10093]", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                pgbarBBList.Value = 0;

                lblPer.Text = string.Empty;

                Cursor = Cursors.Default;

                btnDownloadBBList.Enabled = true;
                btnFileBrowse.Enabled = true;
                ControlBox = true;

                processstop = true;
            }
        }

        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string path = string.Empty;

                // A fresh dialog is created on each click; the designer's ofdlgFile is not used.
                OpenFileDialog open = new OpenFileDialog();
                open.FileName = "";
                open.Filter = "Text Files | *.txt;";

                if(open.ShowDialog() == DialogResult.OK)
                {
                    path = open.FileName;
                    string File_Ext = Path.GetExtension(path);

                    // The extension is checked again case-insensitively because the user can type
                    // any name into the dialog; "codes.TXT" is accepted.
                    if(File_Ext.ToLowerInvariant().CompareTo(".txt") == 0)
                    {
                        try
                        {
                            txtfilepath.Text = path;
                        }
                        catch(Exception)
                        {
                            MessageBox.Show("Please contact system administrator.", "FENNETIX [10094]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please choose .txt file only.", "FENNETIX [10095]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch(Exception)
            {
                MessageBox.Show("Please choose .txt file only.", "FENNETIX [10096]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
