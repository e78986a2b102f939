/*
 * User control that, on first load, binds the rtAbout repeater to AboutUs rows with classid 1 in
 * orderid order. If the query fails, it registers a startup script that alerts the error text
 * instead.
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

public partial class include_Cult : System.Web.UI.UserControl
{
    sysmag sm = new sysmag();
    protected void Get_About()
    {
        string str_Err = "";
        string strSql = "select  * from [AboutUs] where classid=1 order by orderid";
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable tb = ds.Tables["tempTable"];
            rtAbout.DataSource = tb;
            rtAbout.DataBind();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + str_Err + "')", true);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // A UserControl's IsPostBack reads the host page's, so the query runs only on the page's
        // first request.
        if (!IsPostBack)
        {
            Get_About();
        }
    }
}
