/*
 * Shows one NewsInfo article chosen by the id query-string value, next to a repeater of NewsClass
 * rows whose fid is 11. Page_Load runs Get_Class before Get_NewsInfo, and only on the first
 * request. Because of that order, the classname text set by Get_Class is overwritten by the
 * article's class link whenever the article row is found. Each view also adds one to the article's
 * hits column.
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

public partial class CauseDetail : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Get_Class()
    {
        string strverify = "";
        string sql = "select  * from [NewsClass] where fid=11 order by id";
        DataSet ds = sm.Get_Table(sql, ref strverify);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
            if (Request.QueryString["id"] != null)
            {
                // The same id parameter is passed to Get_Title as a NewsClass key here, and
                // Get_NewsInfo replaces this text once the article row exists. A non-numeric id
                // makes int.Parse throw FormatException.
                classname.Text = sm.Get_Title("classname", "NewsClass", int.Parse(Request.QueryString["id"]));
            }
            else
            {
                classname.Text = "所有信息";
            }
        }
        else
        {
            // A null DataSet is treated as a failed query, and strverify, filled through ref,
            // becomes the alert text.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
        }
    }
    protected void Get_NewsInfo()
    {
        if (Request.QueryString["id"] != null)
        {
            string strverify = "";
            string sql = "select  * from [NewsInfo] where id=" + int.Parse(Request.QueryString["id"]);
            DataSet ds = sm.Get_Table(sql, ref strverify);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                // An id with no matching row sends the browser back one page and returns before
                // the hit counter is updated.
                if (dt.Rows.Count == 0)
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                    return;
                }
                n_author.Text = dt.Rows[0]["author"].ToString();
                n_content.Text = dt.Rows[0]["content"].ToString();
                n_hits.Text = dt.Rows[0]["hits"].ToString();
                n_title.Text = dt.Rows[0]["title"].ToString();
                n_updatetime.Text = Convert.ToDateTime(dt.Rows[0]["updatetime"]).ToShortDateString();
                // Wraps the class name in a link to News.aspx filtered by the article's classid,
                // e.g. classid 4 gives News.aspx?id=4.
                classname.Text = "<a href='News.aspx?id=" + dt.Rows[0]["classid"].ToString() + "'>" + sm.Get_Title("classname", "NewsClass", int.Parse(dt.Rows[0]["classid"].ToString())) + "</a>";
            }
            else
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
            }
            // This also runs when the DataSet was null, so only the empty-row case skips the
            // increment.
            sql = "update NewsInfo set hits=hits+1 where id=" + int.Parse(Request.QueryString["id"]);
            sm.DataMag(sql, ref strverify);//更新浏览次数
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_Class();
            Get_NewsInfo();
        }
    }
}
