/*
 * Shows the title and content of one fixed AboutUs row (id 27) on the first request. If the query
 * fails, the error text is shown in a browser alert.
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

using System.Data.SqlClient;
using System.Data.OleDb;


public partial class Song : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_AboutInfo();
        }
    }
    protected void Get_AboutInfo()
    {
        string strErr = "";
        string strSql = "";
        strSql = "select  * from [AboutUs] where id=27";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            System.Data.DataTable dt = ds.Tables["tempTable"];
            // Expects a row with id 27 to exist, because Rows[0] is read without checking the row
            // count.
            Title.Text = dt.Rows[0]["title"].ToString();
            content.Text = dt.Rows[0]["content"].ToString();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }
}
