/*
 * Binds the AboutUs rows whose classid is null to the rtAbout repeater on the first request. If
 * the query fails, the returned error text is shown in an alert instead.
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

public partial class Admin_left : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    private void Get_About()
    {
        string strverify = "";
        // Only rows with no classid are listed, so rows assigned to a class are left out.
        string sqlstring = "select * from AboutUs where classid is null";
        DataSet ds = sm.Get_Table(sqlstring, ref strverify);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtAbout.DataSource = dt;
            rtAbout.DataBind();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "');", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_About();
        }
    }
}
