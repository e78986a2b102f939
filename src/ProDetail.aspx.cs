/*
 * Shows one product's detail page, chosen by the numeric id query value, beside a list of product
 * classes with id above 1. On the first request Page_Load runs Get_Class and then Get_ProInfo. The
 * order matters because both write the classname label, and the second replaces the first with a
 * link to the product's class. Get_ProInfo also fills the title, price, hit count, content and
 * picture path, then adds one to the stored hit count.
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

public partial class ProDetail : System.Web.UI.Page
{
    protected string picurl;
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_Class();
            Get_ProInfo();
        }
    }
    protected void Get_Class()
    {
        string strErr = "";
        string sql = "select  * from [ProClass] where id>1 order by id";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
            if (Request.QueryString["id"] != null)
            {
                // int.Parse throws on a non-numeric id; when no id is given the label falls back
                // to a fixed text.
                classname.Text = sm.Get_Title("classname", "ProClass", int.Parse(Request.QueryString["id"]));
            }
            else
            { classname.Text = "所有产品"; }
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_ProInfo()
    {
        string strErr = "";
        if (Request.QueryString["id"] != null)
        {
            string sql = "select  * from [ProInfo] where id=" + int.Parse(Request.QueryString["id"]);
            DataSet ds = sm.Get_Table(sql, ref strErr);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                if (dt.Rows.Count == 0)
                {
                    // An id that matches no product alerts, sends the browser back and returns
                    // before the hit counter is updated.
                    Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                    return;
                }
                k_content.Text = dt.Rows[0]["content"].ToString();
                // The count shown is the value read before the update below, so it does not
                // include the current view.
                k_hits.Text = dt.Rows[0]["hits"].ToString();
                k_price.Text = dt.Rows[0]["price"].ToString();
                k_title.Text = dt.Rows[0]["title"].ToString();
                picurl = dt.Rows[0]["p_pic"].ToString();
                classname.Text = "<a href='ProShow.aspx?id=" + dt.Rows[0]["classid"].ToString() + "'>" + sm.Get_Title("classname", "ProClass", int.Parse(dt.Rows[0]["classid"].ToString())) + "</a>";
            }
            else
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
            }
            // This update runs even when the query itself failed, and its result is not checked.
            sql = "update ProInfo set hits=hits+1 where id=" + int.Parse(Request.QueryString["id"]);
            sm.DataMag(sql, ref strErr);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
        }

    }
}
