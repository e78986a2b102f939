/*
 * Shows one AboutUs record on first load, chosen by the "id" query value and defaulting to 1,
 * writing its Entitle and Encontent columns into the title and content controls. A missing row
 * sends the browser back after an alert; a failed query alerts errinfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using manage.SystemDAL;

public partial class EnAbout : System.Web.UI.Page
{
    sysmag sm = new sysmag();

    //公司简介

    protected void Get_About()
   {
   }
    protected void Get_AboutInfo()
    {
        int id = 1;
        if (Request.QueryString["id"] != null)
        {
            id = int.Parse(Request.QueryString["id"]);
            
        }
        string errinfo = "";
        string sql = "select  * from [AboutUs] where id=" + id;

        DataSet ds = sm.Get_Table(sql, ref errinfo);//查询数据集

        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // No matching row: alert and go back one page instead of showing empty text.
            if (dt.Rows.Count == 0)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                return;
            }
            // Reads the Entitle and Encontent columns rather than title and content.
            Title.Text = dt.Rows[0]["Entitle"].ToString();
            content.Text = dt.Rows[0]["Encontent"].ToString();
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo +"')", true);
        }

    }
    protected void Page_Load(object sender, EventArgs e)
    {
           if(!IsPostBack)
            {
              Get_AboutInfo();
        }
    }
}
