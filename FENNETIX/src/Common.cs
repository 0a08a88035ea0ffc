using System;
using System.Data;
using System.Data.OleDb;
using FENNETIX.Properties;

namespace FENNETIX
{
    /// <summary>
    /// The screens' way to the database (Settings.Default.Conn). Errors reach the callers' catch
    /// blocks. The values of a statement with ? placeholders are passed in order as parameters.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The name of the user who logged in.
        /// </summary>
        public static string EveUser = string.Empty;

        /// <summary>
        /// The first value of the result, or an empty string where there is none.
        /// </summary>
        public static string SelectSingleString(string sql, params object[] values)
        {
            object value = SelectValue(sql, values);
            return value == null || value is DBNull ? string.Empty : value.ToString();
        }

        /// <summary>
        /// The first value of the result as an int, or 0 where there is no row or the value is NULL.
        /// </summary>
        public static int SelectSingleInteger(string sql)
        {
            object value = SelectValue(sql);
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        public static DataTable SelectMultipleString(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(Settings.Default.Conn))
            using (OleDbDataAdapter da = new OleDbDataAdapter())
            {
                da.SelectCommand = CreateCommand(conn, sql, values);
                conn.Open();
                da.Fill(table);
            }
            return table;
        }

        public static void ExecuteStatement(string sql, params object[] values)
        {
            using (OleDbConnection conn = new OleDbConnection(Settings.Default.Conn))
            {
                conn.Open();
                CreateCommand(conn, sql, values).ExecuteNonQuery();
            }
        }

        private static object SelectValue(string sql, params object[] values)
        {
            using (OleDbConnection conn = new OleDbConnection(Settings.Default.Conn))
            {
                conn.Open();
                return CreateCommand(conn, sql, values).ExecuteScalar();
            }
        }

        private static OleDbCommand CreateCommand(OleDbConnection conn, string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }
    }
}
