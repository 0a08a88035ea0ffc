// Stand-in for the Access and Excel OLE DB providers (Microsoft.Jet.OLEDB.4.0 and
// Microsoft.ACE.OLEDB.12.0), which can't be had here. It holds only the System.Data.OleDb members
// that the program calls. A database connection string hands on to SQLite (Mono.Data.Sqlite), its
// "Data Source" being the database file; one whose Extended Properties name Excel reads the .xls or
// .xlsx workbook through ExcelDataReader, with no header row (HDR=NO): the columns are F1...Fn.
// What the code relies on from the Access engine is done here: #yyyy-MM-dd HH:mm:ss# date literals,
// a statement that is a parenthesized SELECT, and "alias.column" names for two result columns that
// share a name.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Database;
        internal DataSet Workbook;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        internal bool IsOpen
        {
            get { return Database != null || Workbook != null; }
        }

        /// <summary>
        /// Open does not check whether the connection is already open, unlike the real
        /// OleDbConnection, which then throws InvalidOperationException.
        /// </summary>
        public void Open()
        {
            var properties = new Common.DbConnectionStringBuilder { ConnectionString = ConnectionString };
            string file = properties["Data Source"].ToString();
            object extended;
            if (properties.TryGetValue("Extended Properties", out extended) && extended.ToString().StartsWith("Excel", StringComparison.OrdinalIgnoreCase))
            {
                // As with the real providers, "Excel 8.0" reads only the binary (.xls) format.
                if (extended.ToString().StartsWith("Excel 8.0", StringComparison.OrdinalIgnoreCase) && Path.GetExtension(file).Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("External table is not in the expected format.");
                }
                Workbook = ReadWorkbook(file);
            }
            else
            {
                Database = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
                Database.Open();
            }
        }

        public void Close()
        {
            if (Database != null)
            {
                Database.Dispose();
            }
            Database = null;
            Workbook = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// One row per sheet of the workbook, in the workbook's order, TABLE_NAME being "sheet$".
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Only a TABLE_NAME column is given and the restrictions are ignored; the real
            // provider's table has more columns, such as TABLE_TYPE, and applies the restrictions.
            if (schema != OleDbSchemaGuid.Tables || Workbook == null)
            {
                throw new NotSupportedException("Only the sheets of an open workbook are listed.");
            }
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_NAME", typeof(string));
            foreach (DataTable sheet in Workbook.Tables)
            {
                tables.Rows.Add(sheet.TableName);
            }
            return tables;
        }

        private static DataSet ReadWorkbook(string file)
        {
            DataSet sheets = new DataSet();
            using (Stream stream = File.OpenRead(file))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable sheet = sheets.Tables.Add(reader.Name + "$");
                    while (sheet.Columns.Count < reader.FieldCount)
                    {
                        sheet.Columns.Add("F" + (sheet.Columns.Count + 1), typeof(object));
                    }
                    while (reader.Read())
                    {
                        DataRow row = sheet.Rows.Add();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        }
                    }
                } while (reader.NextResult());
            }
            return sheets;
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// As with the real provider, parameters are positional: each fills the next ? in the text.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            // AddWithValue returns nothing here and drops the name, while the real one returns the
            // new OleDbParameter.
            Values.Add(value ?? DBNull.Value);
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex DateLiteral = new Regex(@"#(\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2})#");
        private static readonly Regex TableAlias = new Regex(@"\b(?:FROM|JOIN)\s+\[?(\w+)\]?\s+(?:AS\s+)?(?!(?:INNER|LEFT|RIGHT|JOIN|ON|WHERE|ORDER|GROUP)\b)(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex SheetName = new Regex(@"FROM\s+\[(.+)\]", RegexOptions.IgnoreCase);

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            // On a closed connection this fails with a NullReferenceException, where the real
            // command throws InvalidOperationException.
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Fills the table with the result, by column name; every column holds the values as read.
        /// </summary>
        internal int Fill(DataTable table)
        {
            if (Connection.Workbook != null)
            {
                // The sheet is found from the bracketed name alone, and any column list, WHERE or
                // ORDER BY is ignored, where the real Excel provider runs the query.
                DataTable sheet = Connection.Workbook.Tables[SheetName.Match(CommandText).Groups[1].Value];
                // Every column is typed object here, while the real Excel provider gives each
                // column one type guessed from its first rows.
                string[] names = sheet.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                return AddRows(table, names, sheet.Rows.Cast<DataRow>().Select(r => r.ItemArray));
            }
            using (SqliteCommand cmd = ToSqlite())
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                DataTable schema = reader.GetSchemaTable();
                Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match m in TableAlias.Matches(CommandText))
                {
                    aliases[m.Groups[1].Value] = m.Groups[2].Value;
                }
                string[] names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                string[] columns = new string[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    columns[i] = names[i];
                    if (names.Count(n => string.Equals(n, names[i], StringComparison.OrdinalIgnoreCase)) > 1)
                    {
                        string baseTable = schema.Rows[i]["BaseTableName"].ToString();
                        string alias;
                        columns[i] = (aliases.TryGetValue(baseTable, out alias) ? alias : baseTable) + "." + names[i];
                    }
                }
                return AddRows(table, columns, ReadRows(reader));
            }
        }

        private static IEnumerable<object[]> ReadRows(SqliteDataReader reader)
        {
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                yield return values;
            }
        }

        private static int AddRows(DataTable table, string[] columns, IEnumerable<object[]> rows)
        {
            foreach (string column in columns.Where(c => !table.Columns.Contains(c)))
            {
                table.Columns.Add(column, typeof(object));
            }
            int count = 0;
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }
                table.Rows.Add(row);
                count++;
            }
            return count;
        }

        private SqliteCommand ToSqlite()
        {
            string sql = DateLiteral.Replace(CommandText, "'$1'");
            if (sql.TrimStart().StartsWith("("))
            {
                // Access runs a parenthesized SELECT as a statement; SQLite takes it as a value.
                sql = "SELECT " + sql;
            }
            SqliteCommand cmd = Connection.Database.CreateCommand();
            cmd.CommandText = sql;
            foreach (object value in Parameters.Values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            }
            return cmd;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        internal OleDbCommandBuilder Builder;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return WithOpenConnection(() => SelectCommand.Fill(dataTable));
        }

        /// <summary>
        /// Inserts the table's added rows through the command builder's INSERT, then accepts them.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            // Only added rows are written. The real Update also sends UPDATE and DELETE for
            // modified and deleted rows.
            OleDbCommand insert = Builder.GetInsertCommand(true);
            List<DataRow> added = dataTable.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList();
            return WithOpenConnection(() =>
            {
                foreach (DataRow row in added)
                {
                    OleDbCommand cmd = new OleDbCommand(insert.CommandText, SelectCommand.Connection);
                    foreach (string column in Builder.InsertColumns)
                    {
                        cmd.Parameters.AddWithValue(column, row[column]);
                    }
                    cmd.ExecuteNonQuery();
                    row.AcceptChanges();
                }
                return added.Count;
            });
        }

        /// <summary>
        /// As the real adapter does, a closed connection is opened for the call and closed after it.
        /// </summary>
        internal int WithOpenConnection(Func<int> action)
        {
            OleDbConnection conn = SelectCommand.Connection;
            bool wasOpen = conn.IsOpen;
            if (!wasOpen)
            {
                conn.Open();
            }
            try
            {
                return action();
            }
            finally
            {
                if (!wasOpen)
                {
                    conn.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbCommandBuilder
    {
        private static readonly Regex TableName = new Regex(@"FROM\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
        private readonly OleDbDataAdapter adapter;
        internal List<string> InsertColumns;
        private OleDbCommand insertCommand;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            this.adapter = adapter;
            adapter.Builder = this;
        }

        public string QuotePrefix { get; set; } = "";

        public string QuoteSuffix { get; set; } = "";

        /// <summary>
        /// INSERT into the select's table, of every column it returns but the counter (AutoNumber).
        /// </summary>
        public OleDbCommand GetInsertCommand(bool useColumnsForParameterNames)
        {
            if (insertCommand != null)
            {
                return insertCommand;
            }
            OleDbCommand select = adapter.SelectCommand;
            DataTable schema = null;
            adapter.WithOpenConnection(() =>
            {
                using (SqliteCommand cmd = select.Connection.Database.CreateCommand())
                {
                    cmd.CommandText = select.CommandText;
                    using (SqliteDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        schema = reader.GetSchemaTable();
                    }
                }
                return 0;
            });
            InsertColumns = schema.Rows.Cast<DataRow>()
                .Where(r => !(r["IsAutoIncrement"] is bool && (bool)r["IsAutoIncrement"]))
                .Select(r => r["ColumnName"].ToString()).ToList();
            string table = TableName.Match(select.CommandText).Groups[1].Value;
            return insertCommand = new OleDbCommand("INSERT INTO " + QuotePrefix + table + QuoteSuffix + " ("
                + string.Join(", ", InsertColumns.Select(c => QuotePrefix + c + QuoteSuffix)) + ") VALUES ("
                + string.Join(", ", InsertColumns.Select(c => "?")) + ")", select.Connection);
        }
    }
}
