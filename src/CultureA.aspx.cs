/*
 * Shows one AboutUs record in the page's Title and content controls on the first load. It uses the
 * row whose id matches the numeric id query value, or, when there is none, the first row with a
 * classid. A failed query shows its error text in a browser alert.
 */
using System;
using System.Data;
using manage.SystemDAL;

public partial class CultureA : System.Web.UI.Page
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
        string err_msg = "";
        string str_sql = "";
        if (Request.QueryString["id"] != null)
        {
          // int.Parse throws on a non-numeric id, so the id always reaches the SQL as an integer;
          // for example, ?id=7 gives "where id=7".
          str_sql="select  * from [AboutUs] where id="+int.Parse(Request.QueryString["id"]);

        }
        else
        {
            str_sql = "select  * from [AboutUs] where classid is not null";
            
        }
        
        DataSet ds = sm.Get_Table(str_sql, ref err_msg);
        if (ds != null)
        {
            // Get_Table always names its filled table tempTable. When there are no rows, both
            // controls keep their markup text.
            DataTable mydt = ds.Tables["tempTable"];
            if (mydt.Rows.Count > 0)
            {
                Title.Text =mydt.Rows[0]["title"].ToString();
                content.Text =mydt.Rows[0]["content"].ToString();
            }
        }
        else
        {
            this.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + err_msg + "')", true);
        }


    }
}
