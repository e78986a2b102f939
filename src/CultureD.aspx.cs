/*
 * Displays one NewsInfo article chosen by the numeric id query-string value and then adds one to
 * its hits column. It does this only on the first request, not on postbacks. The class name is
 * shown as plain text rather than a link.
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

public partial class CultureD : System.Web.UI.Page
{
    sysmag sm = new sysmag();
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
                // With no matching row the page alerts, steps back in history and returns before
                // the hits update, so unknown ids are not counted.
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
                // The class name comes from Get_Title, keyed by the row's classid parsed from its
                // string form.
                classname.Text = sm.Get_Title("classname", "NewsClass", int.Parse(dt.Rows[0]["classid"].ToString()));
            }
            else
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
            }
            // This still runs when Get_Table returned null; a non-numeric id would already have
            // thrown at the first int.Parse.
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
            Get_NewsInfo();
        }
    }
}
