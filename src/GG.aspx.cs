/*
 * Renders a public page that lists the news categories whose fid is 2 and shows the single
 * site_config record. Page_Load does this only on the first request: it binds the category
 * repeater, then loads the configuration. Postbacks leave both controls with what they already
 * showed. The configuration row also refreshes the site-wide keyword, name, title and miaoshu
 * values in Application state.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;

public partial class GG : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_Class();
            Get_GG();
        }
         
    }
    protected void Get_Class()
    {
        string strErr = "";
        string sql = "select  * from [NewsClass] where fid=2 order by id";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_GG()
    {
        string strErr = "";
        string sql = "select * from site_config";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        // A null DataSet is ignored here without any alert, unlike Get_Class, and an empty table
        // leaves everything unchanged.
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                Application.Lock();
                // Clear removes every Application key, not only the four set below. The lock keeps
                // other requests from reading the half-filled state between Clear and UnLock.
                Application.Clear();
                Application["site_keyword"] = dt.Rows[0]["site_keyword"].ToString();
                Application["site_name"] = dt.Rows[0]["site_name"].ToString();
                Application["site_title"] = dt.Rows[0]["site_title"].ToString();
                Application["miaoshu"] = dt.Rows[0]["miaoshu"].ToString();
                Application.UnLock();
                n_title.Text = dt.Rows[0]["title"].ToString();
                n_content.Text = dt.Rows[0]["content"].ToString();
            }
        }
    }
}
