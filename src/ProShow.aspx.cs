/*
 * Renders the public product listing. On the first request it binds the category repeater from
 * ProClass and sets the heading from the optional numeric id query value. It then binds the
 * product list from ProInfo, narrowed to that category when id is present.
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



public partial class ProShow : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Get_Class()
    {
        string str_Err = "";
        string strSql = "select  * from [ProClass] where id>1 order by id";
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable tb = ds.Tables["tempTable"];
            rtClass.DataSource = tb;
            rtClass.DataBind();

            if (Request.QueryString["id"] != null)
            {

                classname.Text = sm.Get_Title("classname", "ProClass", int.Parse(Request.QueryString["id"]));

            }
            else
            {
                classname.Text = "所有产品" ;
            }

        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + str_Err + "')",true);
        }
         // The product query runs even when the category query failed. Without an id every ProInfo
         // row is listed, and a failure of this second query is not reported.
         strSql = "select  * from [ProInfo]";
        if (Request.QueryString["id"] != null)
        {
            // int.Parse throws on a non-numeric id, so only whole numbers reach the SQL text; for
            // example ?id=3 yields where classid=3.
            strSql += " where classid=" + int.Parse(Request.QueryString["id"]);
        }
        ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable tb = ds.Tables["tempTable"];
            dlPro.DataSource = tb;
            dlPro.DataBind();
        }
        
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
           
            Get_Class();
        }
    }
}
