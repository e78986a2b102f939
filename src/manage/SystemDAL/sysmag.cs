/*
 * Data-access helper that pages create for each request. The constructor takes an OLE DB
 * connection from DBCN, and each method opens that connection, runs one statement or fill and
 * closes it in finally, so calls on one instance follow one another. Failures are reported through
 * the return value (false, -1, 0, null or "") and an error text with single quotes removed, so
 * pages can put it into script alerts. When an admin session exists, DataMag also writes an audit
 * row to [Log]. The SQL-prefixed methods use the separate sqlcn field, and the remaining helpers
 * extract an image src, read a row's left_value, right_value and level, test power strings and
 * hash passwords.
 */
using System;
using System.Data;
using System.Web;
using System.Data.OleDb;

using System.Web.Security;
using System.Data.SqlClient;

namespace manage.SystemDAL
{
    /// <summary>
    /// Deriving from Page gives DataMag the Session property it reads the admin name from.
    /// </summary>
    public class sysmag : System.Web.UI.Page
    {
        private DBCN db = new DBCN();
        /// <summary>
        /// The constructor replaces this with the connection from DBCN; if DBCN fails, cn is null.
        /// </summary>
        private OleDbConnection cn = new OleDbConnection();
        private SqlConnection sqlcn = new SqlConnection();
        /// <summary>
        /// Only the constructor writes this field; the methods' own str_Err parameters hide it.
        /// </summary>
        private string str_Err = "";
        public sysmag()
        {
            cn = db.Get_Conn(ref str_Err);
        }

        /// <summary>
        /// 增删改表数据。
        /// </summary>
        /// <param name="str_Sql">sql 语句</param>
        /// <param name="str_Err">返回 sql 语句错误</param>
        /// <returns>True 标识执行成功，返回 Flase 标识执行失败。</returns>
        public bool DataMag(string str_Sql, ref string str_Err)
        {
            //变量bt_isok标识执行数据操作成功或失败
            bool bt_isok = true;
            //申明数据库操作命令对象。
            OleDbCommand cm = new OleDbCommand(str_Sql, cn);
            // The audit insert runs on the same open connection after the main statement. If the
            // insert throws, DataMag returns false even though the main statement has already run.
            try
            {
                cn.Open();
                cm.ExecuteNonQuery();
                // Only writes made with an admin session are logged; visitor writes skip this
                // block.
                if (Session["AdminName"] != null)
                {

                    string tablename = "";
                    bool LogSql = true;
                    string log_sql;
                    log_sql = "";

                    // The test is case-sensitive and matches anywhere in the text. The table name
                    // is the second space-separated word, so "update [Message] set ..." logs
                    // [Message].
                    if (str_Sql.Contains("update"))
                    {
                        // Statements containing hits+1 set LogSql to false, so counter increments
                        // write no audit row.
                        if (!str_Sql.Contains("hits+1"))
                        {
                            //字符串分离获取数据表名称
                            tablename = str_Sql.Split(' ')[1];
                            log_sql = "insert into [Log]([IP],[AdminName],[Action],[TableName],[updatetime]) values(?,?,'修改',?,?)";
                        }
                        else
                        {
                            LogSql = false;
                        }

                    }
                    // The table name is the third word of the text before the first "(", so
                    // "insert into [News]([title]) values(...)" logs [News].
                    if (str_Sql.ToLower().Contains("insert into"))
                    {
                        //字符串分离获取数据表名称
                        tablename = str_Sql.Remove(str_Sql.IndexOf("(")).Split(' ')[2];
                        log_sql = "insert into [Log]([IP],[AdminName],[Action],[TableName],[updatetime]) values(?,?,'添加',?,?)";
                    }
                    // The table name is the fourth word, so a statement must take the "delete *
                    // from [T]" form for [T] to be logged.
                    if (str_Sql.Contains("delete"))
                    {
                        //字符串分离获取数据表名称
                        tablename = str_Sql.Split(' ')[3];
                        log_sql = "insert into [Log]([IP],[AdminName],[Action],[TableName],[updatetime]) values(?,?,'删除',?,?)";
                    }

                    // OLE DB binds ? markers by position, not by name, so the AddWithValue calls
                    // must stay in the column order of log_sql.
                    if (LogSql)
                    {
                        OleDbCommand cm2 = new OleDbCommand(log_sql, cn);
                        cm2.Parameters.AddWithValue("@IP", System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] ?? "");
                        cm2.Parameters.AddWithValue("@AdminName", Session["AdminName"].ToString());
                        cm2.Parameters.AddWithValue("@TableName", tablename);
                        // The time is stored as text in the server's local time and current
                        // culture format.
                        cm2.Parameters.AddWithValue("@updatetime", System.DateTime.Now.ToString());
                        cm2.ExecuteNonQuery();
                    }
                }


                return bt_isok;
            }
            catch (Exception Err)
            {
                //操作失败，返回bt_isok为false
                bt_isok = false;
                // Quotes are stripped so callers can place the text inside alert('...').
                str_Err = Err.Message.Replace("'", "");
            }
            finally
            {
                cn.Close();
            }
            return bt_isok;
        }

        /// <summary>
        /// 查询数据库Select语句得出记录行数
        /// </summary>
        /// <param name="str_Sql">sql 语句</param>
        /// <param name="str_Err">返回错误信息</param>
        /// <returns></returns>
        public int Get_ListCount(string str_Sql, ref string str_Err)
        {
            // The query must return a column aliased RowCount, as in "select count(*) as RowCount
            // from [News]". The method returns -1 both on error and when no row comes back.
            int rec_Count = -1;
            //创建与数据表关联对象
            OleDbDataAdapter sda = new OleDbDataAdapter(str_Sql, cn);
            //创建数据集对象
            DataSet ds = new DataSet();
            try
            {
                cn.Open();

                //与数据集建立关联
                sda.Fill(ds, "countTable");
                DataTable mydt = ds.Tables["countTable"];
                if (mydt.Rows.Count > 0)
                {
                    //返回数据行数
                    rec_Count = Convert.ToInt32(mydt.Rows[0]["RowCount"].ToString());
                }

            }
            catch (Exception ex1)
            {
                rec_Count = -1;
                str_Err = ex1.Message.Replace("'", "");
            }
            finally
            {
                cn.Close();
            }
            return rec_Count;
        }

        /// <summary>
        /// 分页显示
        /// </summary>
        public System.Data.DataTable Get_ListTable(Int32 startRecord, Int32 maxRecord, string str_Sql, ref string str_Err)
        {

            //创建与数据表关联对象
            OleDbDataAdapter sda = new OleDbDataAdapter(str_Sql, cn);
            //创建数据集对象
            DataSet ds = new DataSet();
            DataTable mydt = new DataTable();
            try
            {
                cn.Open();
                // Fill skips startRecord rows and keeps at most maxRecord rows; start 20 with max
                // 10 gives rows 21 to 30.
                sda.Fill(ds, startRecord, maxRecord, "toptable");
                mydt = ds.Tables[0];
            }
            catch (System.Exception ex)
            {
                // A null return marks failure, so callers must check for it before reading rows.
                mydt = null;
                str_Err = ex.Message.Replace("'", "");
            }
            finally
            {
                cn.Close();
            }
            return mydt;
        }

        /// <summary>
        /// 获得max（id）
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="str_Err">返回sql语句错误</param>
        /// <returns>返回查询得到的最大值</returns>
        public int Get_MaxID(string tablename, ref string str_Err)
        {
            int mid = 0;
            OleDbDataAdapter sda = new OleDbDataAdapter("select max(id) as id from " + tablename, cn);
            DataSet ds = new DataSet();
            try
            {
                cn.Open();
                sda.Fill(ds, "tempTable");
                // On an empty table max(id) is DBNull, so ToString gives "" and int.Parse throws;
                // the catch then returns 0 and sets the error text.
                mid = int.Parse(ds.Tables["tempTable"].Rows[0]["id"].ToString());
            }
            catch (System.Exception ex)
            {
                mid = 0;
                str_Err = ex.Message.Replace("'", "");
            }
            finally
            {
                cn.Close();
            }
            return mid;
        }
        /// <summary>
        /// Works like Get_ListCount but goes through SqlClient and sqlcn instead of cn.
        /// </summary>
        public int Get_SQLListCount(string str_Sql, ref string str_Err)
        {
            int rec_Count = -1;
            //创建与数据表关联对象
            SqlDataAdapter sda = new SqlDataAdapter(str_Sql, sqlcn);
            //创建数据集对象
            DataSet ds = new DataSet();
            try
            {
                // sqlcn is opened and closed inside each SQL-prefixed call, just as cn is in the
                // OLE DB methods.
                sqlcn.Open();

                //与数据集建立关联
                sda.Fill(ds, "countTable");
                DataTable mydt = ds.Tables["countTable"];
                if (mydt.Rows.Count > 0)
                {
                    //返回数据行数
                    rec_Count = Convert.ToInt32(mydt.Rows[0]["RowCount"].ToString());
                }

            }
            catch (Exception ex1)
            {
                rec_Count = -1;
                str_Err = ex1.Message.Replace("'", "");
            }
            finally
            {
                sqlcn.Close();
            }
            return rec_Count;
        }

        /// <summary>
        /// 分页显示
        /// </summary>
        public System.Data.DataTable Get_SQLListTable(Int32 startRecord, Int32 maxRecord, string str_Sql, ref string str_Err)
        {

            //创建与数据表关联对象
            SqlDataAdapter sda = new SqlDataAdapter(str_Sql, sqlcn);
            //创建数据集对象
            DataSet ds = new DataSet();
            DataTable mydt = new DataTable();
            try
            {
                sqlcn.Open();
                sda.Fill(ds, startRecord, maxRecord, "toptable");
                mydt = ds.Tables[0];
            }
            catch (System.Exception ex)
            {
                mydt = null;
                str_Err = ex.Message.Replace("'", "");
            }
            finally
            {
                sqlcn.Close();
            }
            return mydt;
        }
        /// <summary>
        /// Works like Get_Table, including the tempTable name and the null return on failure, but
        /// uses sqlcn.
        /// </summary>
        public DataSet Get_SQLTable(string str_Sql, ref string str_Err)
        {
            //创建与数据表关联对象
            SqlDataAdapter sda = new SqlDataAdapter(str_Sql, sqlcn);
            //创建数据集对象
            DataSet ds = new DataSet();
            try
            {
                sqlcn.Open();
                sda.Fill(ds, "tempTable");
            }
            catch (System.Exception ex)
            {
                ds = null;
                str_Err = ex.Message.Replace("'", "");
            }
            finally
            {
                sqlcn.Close();
            }
            return ds;

        }
        /// <summary>
        /// 全表查询
        /// </summary>
        /// <param name="str_Sql">sql语句</param>
        /// <param name="str_Err">返回错误提示</param>
        /// <returns>返回数据集DataSet</returns>
        public DataSet Get_Table(string str_Sql, ref string str_Err)
        {
            //创建与数据表关联对象
            OleDbDataAdapter sda = new OleDbDataAdapter(str_Sql, cn);
            //创建数据集对象
            DataSet ds = new DataSet();
            try
            {
                cn.Open();
                // Pages read the result as ds.Tables["tempTable"], so that table name must not
                // change.
                sda.Fill(ds, "tempTable");
            }
            catch (System.Exception ex)
            {
                ds = null;
                str_Err = ex.Message.Replace("'", "");
            }
            finally
            {
                cn.Close();
            }
            return ds;

        }

        /// <summary>
        /// 取得栏目名称
        /// </summary>
        /// <param name="id">栏目id</param>
        /// <returns>栏目名称</returns>
        public string Get_Title(string col, string tablename, int id)
        {
            string title_name = "";
            // The column is aliased title_name so the value can be read by a fixed name whatever
            // col is.
            OleDbDataAdapter sda = new OleDbDataAdapter("select " + col + " as title_name from " + tablename + " where id=" + id, cn);
            DataSet ds = new DataSet();
            try
            {
                cn.Open();
                sda.Fill(ds, "tempTable");
                title_name = ds.Tables["tempTable"].Rows[0]["title_name"].ToString();

            }
            catch (System.Exception)
            {
                // Any failure, including a missing row, returns "" without setting any error text.
                title_name = "";
            }
            finally
            {
                cn.Close();
            }
            return title_name;
        }

        /// <summary>
        /// 图片路径
        /// </summary>
        /// <param name="str"></param>
        /// <returns>返回图片路径</returns>
        public string picurl(string str)
        {
            // Traced example: 'x <img alt="a" src="/up/1.jpg" />' is cut to start at "<img", then
            // to end before the first ">", then to start at src=". Dropping five characters and
            // cutting at the next quote leaves /up/1.jpg. Only the first img tag and a
            // double-quoted src are read; anything else returns "".
            if (str.IndexOf("<img") < 0)
                return "";
            str = str.Substring(str.IndexOf("<img"), str.Length - (str.IndexOf("<img")));
            if (str.IndexOf(">") < 0)
                return "";
            str = str.Substring(0, str.IndexOf(">"));
            if (str.IndexOf("src=\"") < 0)
                return "";
            str = str.Substring(str.IndexOf("src=\""), (str.Length - (str.IndexOf("src=\""))));
            // The skipped five characters are the text src=".
            str = str.Substring(5);
            if (str.IndexOf("\"") < 0)
                return "";
            str = str.Substring(0, str.IndexOf("\""));
            return str;
        }

        /// <summary>
        /// Reads the left_value, right_value and level columns of one row into the ref arguments.
        /// If the query fails or finds no row, the arguments keep the values the caller passed in.
        /// </summary>
        public void leftright(int ID, string table_name, ref int level, ref int left_value, ref int right_value)
        {
            string err_msg = "";
            string str_sql = "select * from " + table_name + " where id=" + ID;
            DataSet ds = Get_Table(str_sql, ref err_msg);
            if (ds != null)
            {
                DataTable mydt = ds.Tables["tempTable"];
                if (mydt.Rows.Count > 0)
                {
                    // A DBNull column turns into "" here, and Convert.ToInt32 throws on it.
                    left_value = Convert.ToInt32(mydt.Rows[0]["left_value"].ToString());
                    right_value = Convert.ToInt32(mydt.Rows[0]["right_value"].ToString());
                    level = Convert.ToInt32(mydt.Rows[0]["level"].ToString());
                }
            }

        }




        /// <summary>
        /// 权限检查
        /// </summary>
        /// <param name="power">权限</param>
        /// <param name="session">session[Power]</param>
        /// <returns></returns>
        public bool isPower(string power, string session)
        {
            bool result = false;

            // This is a plain substring test: power "0" matches "1,0,3" and also "10". An empty
            // power matches every session string.
            if (session.Contains(power))
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// 密码加密
        /// </summary>
        /// <param name="str">需要加密的密码</param>
        /// <returns>加密后的密码</returns>
        public string pwd(string str)
        {
            string pwdStr = "";
            if (str != "")
            {
                // Gives the MD5 hash as 32 uppercase hex characters. An empty input returns ""
                // without hashing.
                pwdStr = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "md5");

                return pwdStr;
            }
            else
                return pwdStr = "";
        }

    }
}
