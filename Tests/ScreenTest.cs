/*
 * Each test gets a fresh temporary folder with a FENNETIX.db built from schema.sql, plus a 50 ms
 * timer that answers modal dialogs. The timer only ticks while messages are pumped: inside a modal
 * dialog's own loop, or in the Application.DoEvents calls that Open and Click make. Answer and
 * Type fill dictionaries that AnswerDialogs reads on each tick, so they must be called before the
 * action that raises the dialog. The other helpers run SQL, find and press controls, seed banks,
 * branches and templates, and write small .xlsx files for the import screens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENNETIX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test works in a folder of its own, with a database made from schema.sql (the program's
    /// setting names FENNETIX.db in the working folder). Every dialog that the screens open is
    /// answered from a timer, as a user would: with the button that the test named for its
    /// caption, else OK (Save in the file dialog); what each one said is kept in Shown.
    /// </summary>
    public abstract class ScreenTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own GUID-named folder and
        /// database.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "fennetix-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each entry is the caption, ": ", then the MessageBox text, or else the dialog's text-box
        /// contents as they were before any typing.
        /// </summary>
        protected readonly List<string> Shown = new List<string>();
        private readonly Dictionary<string, string> answers = new Dictionary<string, string>();
        private readonly Dictionary<string, string> typed = new Dictionary<string, string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread. Parallel runs are off because the working
        /// folder and Application.OpenForms are shared by the whole process.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        protected ScreenTest()
        {
            Directory.CreateDirectory(Dir);
            // This must come first: the file created below and the program's database path are
            // both relative to the working folder.
            Environment.CurrentDirectory = Dir;
            // An empty file has to exist because the SQLite connection is opened with
            // FailIfMissing.
            File.Create("FENNETIX.db").Dispose();
            // schema.sql is read from the test binaries' folder, not the working folder, and sent
            // as one SQL string.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            timer.Tick += AnswerDialogs;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            // The forms are copied with ToList because disposing a form removes it from OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            // The test leaves the folder before deleting it, since Windows will not delete a
            // process's current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// The dialog whose caption holds this text (a code such as "[10074]") gets this button.
        /// </summary>
        protected void Answer(string caption, string button)
        {
            // A later call for the same caption replaces the earlier button.
            answers[caption] = button;
        }

        /// <summary>
        /// The prompt (InputBox) whose caption is this text gets this text typed into its box.
        /// </summary>
        protected void Type(string caption, string text)
        {
            typed[caption] = text;
        }

        protected bool WasShown(string caption)
        {
            // This is a substring match, so either a code such as "[10352]" or a whole "caption:
            // message" prefix works.
            return Shown.Any(s => s.Contains(caption));
        }

        protected static void Sql(string sql)
        {
            Common.ExecuteStatement(sql);
        }

        protected static DataTable Rows(string sql)
        {
            return Common.SelectMultipleString(sql);
        }

        protected static T Open<T>(T form) where T : Form
        {
            form.Show();
            // Lets the form's Load and first paint run before the test touches its controls.
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            // The search goes through nested containers; Single throws if the name is missing or
            // found twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            // Runs whatever the click queued, such as forms it opened with Show.
            Application.DoEvents();
        }

        protected static void Select(Form form, string comboBox, string item)
        {
            ComboBox box = Get<ComboBox>(form, comboBox);
            // IndexOf gives -1 for an item not in the list, which clears the selection rather than
            // throwing.
            box.SelectedIndex = box.Items.IndexOf(item);
        }

        /// <summary>
        /// A click on a grid cell, such as a row's Delete button.
        /// </summary>
        protected static void ClickCell(Form form, string grid, string column, int row)
        {
            DataGridView view = Get<DataGridView>(form, grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            // OnCellClick is protected, so it is invoked by reflection to raise CellClick.
            // CurrentCell is set first so that handlers reading it see the clicked row.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[column].Index, row) });
        }

        /// <summary>
        /// Each line is code|branch|name. A "-" branch makes a Banks row, anything else a Branches
        /// row under that bank code. IDs count lines, so the default data gives banks 1 and 3 and
        /// branches 2 and 4.
        /// </summary>
        protected static void Seed(string banksAndBranches = "7278|-|Sey Bank\n7278|001|Victoria\n7010|-|Other Bank\n7010|002|Mahe")
        {
            int id = 0;
            foreach (string[] words in banksAndBranches.Split('\n').Select(l => l.Split('|')))
            {
                id++;
                Sql(words[1] == "-"
                    ? "INSERT INTO Banks (BID, BCode, BName) VALUES (" + id + ", '" + words[0] + "', '" + words[2] + "')"
                    : "INSERT INTO Branches (BRID, BRCode, BRName, BCode) VALUES (" + id + ", '" + words[1] + "', '" + words[2] + "', '" + words[0] + "')");
            }
        }

        /// <summary>
        /// An authorized template (TemplateStatus 1), as the README says to authorize one.
        /// </summary>
        protected static void AuthorizedTemplate(int id, string name, string type)
        {
            Sql("INSERT INTO Templates (TemplID, TemplName, Remarks, TemplateType, TemplateStatus) VALUES (" + id + ", '" + name + "', 'Salaries', '" + type + "', 1)");
        }

        /// <summary>
        /// Writes an .xlsx workbook: one sheet per array of rows; a cell is text or a number.
        /// </summary>
        protected static string Workbook(string name, params object[][][] sheets)
        {
            string path = Path.Combine(Environment.CurrentDirectory, name);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                string sheetList = "", sheetRels = "", sheetTypes = "";
                // Sheet s is tied together by rId{s} and worksheets/sheet{s}.xml across the
                // workbook, the relationships and the content types built below.
                for (int s = 1; s <= sheets.Length; s++)
                {
                    sheetList += "<sheet name=\"Sheet" + s + "\" sheetId=\"" + s + "\" r:id=\"rId" + s + "\"/>";
                    sheetRels += "<Relationship Id=\"rId" + s + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + s + ".xml\"/>";
                    sheetTypes += "<Override PartName=\"/xl/worksheets/sheet" + s + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>";
                    StringBuilder data = new StringBuilder();
                    foreach (object[] row in sheets[s - 1])
                    {
                        data.Append("<row>");
                        foreach (object cell in row)
                        {
                            // Strings are written inline, so no shared-strings part is needed.
                            // Other values use invariant formatting, so 500.5 keeps its point
                            // under any culture.
                            data.Append(cell is string
                                ? "<c t=\"inlineStr\"><is><t>" + cell + "</t></is></c>"
                                : "<c><v>" + Convert.ToString(cell, System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                        }
                        data.Append("</row>");
                    }
                    // Rows and cells carry no references, so their order alone places them,
                    // starting at row 1, column A.
                    Entry(zip, "xl/worksheets/sheet" + s + ".xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + data + "</sheetData></worksheet>");
                }
                Entry(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" + sheetTypes + "</Types>");
                Entry(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" + sheetList + "</sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + sheetRels + "</Relationships>");
            }
            return path;
        }

        private static void Entry(ZipArchive zip, string name, string text)
        {
            // Disposing the writer closes the entry stream. In Create mode only one entry may be
            // open at a time, so each entry is closed before the next is made.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(text);
            }
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // Only visible modal forms are answered, so the screens shown with Show are left
            // alone. ToList is needed because pressing a button closes the dialog and changes
            // OpenForms.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                // Message boxes are read through a non-public field; forms without it, such as an
                // input prompt, are described by their text boxes.
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                List<Control> controls = All(dialog).ToList();
                string said = message != null ? (string)message.GetValue(dialog) : string.Join(" ", controls.OfType<TextBox>().Select(t => t.Text));
                // This is recorded before typing, so a prompt's entry shows the text it offered,
                // as DownloadTests relies on.
                Shown.Add(dialog.Text + ": " + said);
                string text;
                if (typed.TryGetValue(dialog.Text, out text))
                {
                    // Typing needs the exact caption, while answers below match by substring.
                    controls.OfType<TextBox>().First().Text = text;
                }

                // The first answer whose key occurs in the caption wins, so if two keys match, the
                // dictionary's order decides.
                string wanted = answers.Where(a => dialog.Text.Contains(a.Key)).Select(a => a.Value).FirstOrDefault();
                // Mnemonic ampersands are ignored. With no answer set, OK is pressed, or failing
                // that Save; with an answer set, only a button of that text is pressed.
                Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == (wanted ?? "OK"))
                    ?? controls.OfType<Button>().FirstOrDefault(b => wanted == null && b.Text.Replace("&", "") == "Save");
                if (button != null)
                {
                    button.PerformClick();
                }
                else
                {
                    // A dialog with no matching button is closed, so a test does not wait on it.
                    dialog.Close();
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first, each parent before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
