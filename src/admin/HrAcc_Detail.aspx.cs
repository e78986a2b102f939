/*
 * Shows one HrAccept record, picked by the "ID" query value, in text controls. Page_Load runs
 * Get_HrAcc only when the session has an admin name and its Power passes isPower for "0" or "2";
 * otherwise it writes a script sending the parent window to Login.aspx and ends the response. If
 * no row matches, the controls stay as they are.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_HrAcc_Detail : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();

    public void Get_HrAcc()
    {

        string errinfo = "";

        string sqlStr = "select * from [HrAccept] where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());

        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集

        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // Only the first matching row is shown.
            if (dt.Rows.Count > 0)
            {
                AddDate.Text = dt.Rows[0]["AddDate"].ToString();
                Quarters.Text = dt.Rows[0]["Quarters"].ToString();
                Name.Text = dt.Rows[0]["Name"].ToString();
                Studydegree.Text = dt.Rows[0]["Studydegree"].ToString();
                Specialty.Text = dt.Rows[0]["Specialty"].ToString();
                Phone.Text = dt.Rows[0]["Phone"].ToString();
                other.Text = dt.Rows[0]["other"].ToString();

            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)//判断用户是否已经登录
        {
            // Either power "0" or power "2" grants access to this page.
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("2", Session["Power"].ToString()))//判断用户权限
            {
                if (!IsPostBack)//判断是否为首次加载页面
                {
                    Get_HrAcc();
                }
            }
            else
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                // Response.End stops the page so nothing renders after the redirect script.
                Response.End();
            }
        }
        else
        {
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
        }
    }
}
