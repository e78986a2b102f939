/*
 * Binds the repeater rtClass to the news classes whose fid is 2, in id order. This happens only on
 * the first load, and later postbacks keep the bound items in view state. If the query fails, the
 * message from the data layer is shown as an alert.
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

public partial class include_NewsClass : System.Web.UI.UserControl
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            Get_Class();
        }
    }

    protected void Get_Class()
    {
        string s_Result = "";
        string s_strSql = "select  * from [NewsClass] where fid=2 order by id";
        DataSet ds = sm.Get_Table(s_strSql, ref s_Result);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
        }
        else
        {
            // On failure, s_Result holds the data layer's message, and the alert shows it in place
            // of the list.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + s_Result + "')", true);
        }
    }
}
