/*
 * Loads the first row of site_config once when the application starts and copies four of its
 * columns into Application state, where every request can read them. If the query fails or the
 * table is empty nothing is stored and those entries stay null. The other lifecycle handlers do
 * nothing.
 */
using System;
using System.Data;
using System.Web;

public class Global : System.Web.HttpApplication
{
    private void Application_Start(object sender, EventArgs e)
    {
        //读取网站配置
        manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
        string errinfo = "";
        string sqlStr = "select * from site_config";
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                // Values are read only here, so later changes to site_config appear only after the
                // application restarts.
                Application["site_keyword"] = dt.Rows[0]["site_keyword"].ToString();
                Application["site_name"] = dt.Rows[0]["site_name"].ToString();
                Application["site_title"] = dt.Rows[0]["site_title"].ToString();
                Application["miaoshu"] = dt.Rows[0]["miaoshu"].ToString();
            }
        }
    }

    private void Application_End(object sender, EventArgs e)
    {
    }

    private void Application_Error(object sender, EventArgs e)
    {
    }

    private void Session_Start(object sender, EventArgs e)
    {
    }

    private void Session_End(object sender, EventArgs e)
    {
    }
}

namespace ASP
{
    /// <summary>
    /// 设计器文件所引用的应用程序类（Global.asax 继承 Global）。
    /// </summary>
    public class global_asax : global::Global
    {
    }
}
