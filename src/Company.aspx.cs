/*
 * Fills two customer lists from the Kehu table on first load: rtClass gets the six newest rows by
 * descending id, and dlCom gets every row by ascending id. Both lists are read from the tempTable
 * table of the returned DataSet. When the DataSet is null, the message filled into msg is shown in
 * a browser alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using manage.SystemDAL;

public partial class Company : System.Web.UI.Page
{
    private sysmag sm = new sysmag();

    protected void Get_Class(int count)
    {
        string msg = "";
        string strSql = "";
        // Only a count of 6 selects the six-newest query and rtClass. Any other value, such as the
        // 0 passed from Page_Load, lists every row into dlCom.
        if (count == 6)
        {
            strSql = "select top 6 * from [Kehu] order by id desc";
        }
        else
        {
            strSql = "select * from [Kehu] order by id";
        }
        DataSet ds = sm.Get_Table(strSql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (count == 6)
            {
                rtClass.DataSource = dt;
                rtClass.DataBind();
            }
            else
            {
                dlCom.DataSource = dt;
                dlCom.DataBind();
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Get_Class(6);
            Get_Class(0);
        }
    }
}
