/*
 * Takes a job application for the HrDemand record named by the ID query value and stores it as a
 * new HrAccept row. Page_Load runs on every request, postbacks included. So the Quarters label
 * already holds the job name when Button2_Click reads it into the insert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;

public partial class addHracc : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Request.QueryString["ID"] != null)
        {
            Quarters.Text = sm.Get_Title("HrName", "HrDemand", int.Parse(Request.QueryString["ID"]));
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string strErr = "";
        string sql = "";
        sql = "INSERT INTO HrAccept ( [Quarters] ,[HrID] ,[Name] ,[Studydegree] ,[Specialty] ,[Phone] ,[Adddate] ,[other] ) VALUES ("+"'"+SqlText(Quarters.Text)+"',"+int.Parse(Request.QueryString["ID"])+",'"+SqlText(Name.Text)+"','"+SqlText(Studydegree.Text)+"','"+SqlText(Specialty.Text)+"','"+SqlText(Phone.Text)+"',#"+System.DateTime.Now.ToString()+"#,'"+SqlText(other.Text)+"')";
        if (sm.DataMag(sql, ref strErr))
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('我们将尽快与您取得联系！');location.href='HrDemand.aspx';", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('" + strErr + "');", true);
        }
    }
    /// <summary>
    /// Doubles each single quote so the value stays one SQL string literal, e.g. it's becomes
    /// it''s. A null input yields null, which concatenates as an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
