/*
 * Lets admins edit the site settings stored in site_config. After the session and isPower check,
 * the first load copies the first row's name, title, keyword, description, title, content and
 * culture into the form. btnSite_Click writes all seven values back. The update has no where
 * clause, so every row in site_config receives the same values.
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

public partial class admin_Site_Config : System.Web.UI.Page
{
    sysmag sm = new sysmag();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                // Loading only on the first request keeps the edited values on the btnSite
                // postback instead of overwriting them with the stored ones.
                if (!IsPostBack)
                {
                    Get_SiteConfig();
                }
            }
            else
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                Response.End();
            }
        }
        else
        {
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
        }
    }

    protected void btnSite_Click(object sender, EventArgs e)
    {
        string strErr = "";
        string strSql;
        // Each value has its single quotes doubled so that it stays inside its SQL string literal;
        // txtContent and culture are read through Value, the others through Text.
        strSql = "update site_config set " +
            "site_name='" + txtSiteName.Text.Replace("'", "''") + "'," +
            "site_title='" + txtSiteTitle.Text.Replace("'", "''") + "'," +
            "site_keyword='" + txtKeyWord.Text.Replace("'", "''") + "'," +
            "miaoshu='" + miaoshu.Text.Replace("'", "''") + "'," +
            "title='" + txtTitle.Text.Replace("'", "''") + "'," +
            "content='" + txtContent.Value.Replace("'", "''") + "'," +
             "culture='" + culture.Value.Replace("'", "''") + "'";
        if (sm.DataMag(strSql, ref strErr))
        {
            Response.Write("<script>alert('网站设置修改成功!!!');</script>");
        }
        else
        {
            Response.Write("<script>alert('" + strErr + "');</script>");
        }
    }

    /// <summary>
    /// Only the first row of site_config is shown, whatever number of rows the table holds.
    /// </summary>
    public void Get_SiteConfig()
    {
        string strErr = "";
        string sqlstr = "select * from site_config";

        DataSet ds = sm.Get_Table(sqlstr, ref strErr);
        if (ds != null)
        {
            DataTable dtSiteConfig = ds.Tables["tempTable"];
            // An empty table and a failed query end in the same alert, which shows whatever is
            // left in strErr.
            if (dtSiteConfig.Rows.Count > 0)
            {
                txtKeyWord.Text = dtSiteConfig.Rows[0]["site_keyword"].ToString();
                txtSiteName.Text = dtSiteConfig.Rows[0]["site_name"].ToString();
                txtSiteTitle.Text = dtSiteConfig.Rows[0]["site_title"].ToString();
                miaoshu.Text = dtSiteConfig.Rows[0]["miaoshu"].ToString();
                txtTitle.Text = dtSiteConfig.Rows[0]["title"].ToString();
                txtContent.Value = dtSiteConfig.Rows[0]["content"].ToString();
                culture.Value = dtSiteConfig.Rows[0]["culture"].ToString();
            }
            else
            {
                Response.Write("<script>alert('" + strErr + "');</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('" + strErr + "');</script>");
        }
    }
}
