// 替身（stand-in）：Jet / OLE DB，即 Access 数据库引擎。
// Mono 的 System.Data.OleDb 只抛出“未实现”，这里以同名类型（随网站源码编译，取代 System.Data 中的类型）
// 把代码调用的成员转交给 SQLite（Mono.Data.Sqlite）。连接字符串中的 Data Source 即 SQLite 文件。
// 代码写的 Jet SQL 先改写为 SQLite 的：select top N -> limit N，delete * from -> delete from，
// #日期# -> 'yyyy-MM-dd HH:mm:ss'，引号外的 true/false -> -1/0，? 参数按顺序绑定。
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Only the Data Source key is read and opened as an SQLite file, and Provider and every
        /// other key are ignored. System.Data's OleDbConnection instead needs a Provider and passes
        /// the string to it.
        /// </summary>
        public void Open()
        {
            string file = "";
            foreach (string part in ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(eq + 1).Trim();
            }
            Inner = new SqliteConnection("Data Source=" + file);
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>把 Jet SQL 改写为 SQLite 的，? 参数改为 @p0、@p1 ……</summary>
        internal static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder();
            string limit = "";
            int param = 0;
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    // 引号内的文字原样保留（'' 为转义的单引号）
                    int j = i + 1;
                    while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                        j += sql[j] == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, sql.Length);
                    sb.Append(sql, i, j - i);
                    i = j;
                    continue;
                }
                int end = sql.IndexOf('\'', i);
                if (end < 0) end = sql.Length;
                string part = sql.Substring(i, end - i);
                part = Regex.Replace(part, @"#([^#]*)#", m =>
                    "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                part = Regex.Replace(part, @"\bdelete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\btrue\b", "-1", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bfalse\b", "0", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\btop\s+(\d+)\s", m => { limit = " limit " + m.Groups[1].Value; return ""; }, RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\?", m => "@p" + (param++));
                sb.Append(part);
                i = end;
            }
            // The limit taken from a top clause goes on after a trailing semicolon is trimmed:
            // select top 5 * from t order by id; becomes select * from t order by id limit 5.
            return sb.ToString().TrimEnd().TrimEnd(';') + limit;
        }

        internal SqliteCommand CreateCommand(string sql, OleDbParameterCollection parameters)
        {
            SqliteCommand cmd = new SqliteCommand(Translate(sql), Inner);
            if (parameters != null)
            {
                for (int n = 0; n < parameters.Count; n++)
                {
                    object value = parameters[n].Value;
                    DateTime date;
                    // Jet 收下 DateTime.ToString() 写成的日期；这里存为可按日期排序、读回为 DateTime 的形式
                    if (value is string && DateTime.TryParseExact((string)value, "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        value = date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    cmd.Parameters.Add(new SqliteParameter("@p" + n, value ?? DBNull.Value));
                }
            }
            return cmd;
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : Collections.Generic.List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sql = cmdText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = connection.CreateCommand(sql, parameters))
                return cmd.ExecuteNonQuery();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            sql = selectCommandText;
            connection = selectConnection;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet, 0, 0, srcTable);
        }

        /// <summary>
        /// Uses the Sqlite connection made by Open and does not open one itself, unlike the
        /// System.Data adapter, which opens a closed connection for the fill and closes it
        /// afterwards.
        /// </summary>
        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            using (SqliteCommand cmd = connection.CreateCommand(sql, null))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                return adapter.Fill(dataSet, startRecord, maxRecords, srcTable);
        }
    }
}
