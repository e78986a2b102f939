/*
 * Shows one news item to a visitor. On first load the page binds the category list, then reads the
 * NewsInfo row named by the id query value into labels and adds one to its hit count. Get_Class
 * runs before Get_NewsInfo, so when the row is found, the category label becomes a link to that
 * row's category instead of the text set earlier. Failures appear as browser alerts registered as
 * startup script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using manage.SystemDAL;

public partial class NewsDetail : System.Web.UI.Page
{
    /// <summary>
    /// Every query on the page goes through this instance. The code treats a null DataSet as
    /// failure and shows the Err text in an alert.
    /// </summary>
    sysmag sm = new sysmag();
    protected void Get_Class()
    {
        string Err = "";
        // Only categories whose fid is 2 are listed, ordered by id.
        string sql = "select  * from [NewsClass] where fid=2 order by id";
        DataSet ds = sm.Get_Table(sql, ref Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
            // int.Parse throws on a non-numeric id, so a malformed query value fails the request
            // instead of showing an alert.
            if (Request.QueryString["id"] != null)
            {
                classname.Text = sm.Get_Title("classname", "NewsClass", int.Parse(Request.QueryString["id"]));
            }
            else
            {
                classname.Text = "所有新闻";
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + Err + "')", true);
        }
    }
    protected void Get_NewsInfo()
    {
        if (Request.QueryString["id"] != null)
        {
            string Err = "";
            string sql = "select  * from [NewsInfo] where id=" + int.Parse(Request.QueryString["id"]);
            DataSet ds = sm.Get_Table(sql, ref Err);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                // An id with no matching row shows an alert and steps the browser back. Returning
                // here also skips the hit update below.
                if (dt.Rows.Count == 0)
                {
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                    return;
                }
                n_author.Text = dt.Rows[0]["author"].ToString();
                n_content.Text = dt.Rows[0]["content"].ToString();
                n_hits.Text = dt.Rows[0]["hits"].ToString();
                n_title.Text = dt.Rows[0]["title"].ToString();
                // Keeps only the date part, formatted by the server's current culture.
                n_updatetime.Text = Convert.ToDateTime(dt.Rows[0]["updatetime"]).ToShortDateString();
                classname.Text = "<a href='News.aspx?id=" + dt.Rows[0]["classid"].ToString()+"'>" + sm.Get_Title("classname", "NewsClass", int.Parse(dt.Rows[0]["classid"].ToString())) + "</a>";
            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + Err + "')", true);
            }
            // Runs after the read, so the page shows the hit count from before this visit. It also
            // runs when the select returned no DataSet.
            sql = "update NewsInfo set hits=hits+1 where id=" + int.Parse(Request.QueryString["id"]);
            sm.DataMag(sql, ref Err);
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip both loads, so hits only grow on a fresh request.
        if (!this.IsPostBack)
        {
            Get_Class();
            Get_NewsInfo();
        }
    }
}
