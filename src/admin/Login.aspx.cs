/*
 * Handles admin sign-in. Page_Load adds an empty CheckCode cookie on first load; imgbtn_Click then
 * requires that cookie, compares its value with the typed code ignoring case, and looks up an
 * admin row by user name and the MD5 hash of the password. On a match the user name and Power go
 * into session, where admin pages check them, and the browser moves to Main.aspx. Each failure
 * shows its own message in Label1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Login : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void imgbtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // A missing cookie is taken to mean cookies are disabled, because Page_Load set one on
        // first load.
        if (Request.Cookies["CheckCode"] == null)
        {
            Label1.Text = "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统。";
            Label1.Visible = true;
        }
        else
        {
            // Both sides are upper-cased and also compared with ignoreCase true, so case never
            // matters.
            if (string.Compare(Request.Cookies["CheckCode"].Value.ToUpper(), CheckCode.Text.Trim().ToUpper(), true) != 0)
            {
                Label1.Text = "验证码错误";
                Label1.Visible = true;
            }
            else
            {
                // Doubling single quotes keeps a quote in the name from closing the SQL string
                // literal.
                string Username_login = Username.Text.Replace("'", "''");
                // Only the hash is compared, so stored passwords must use the same MD5 hex form to
                // match.
                string Password_login = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Password.Text, "md5");
                string errinfo = "";
                string strSql = "";
                strSql = "select * from admin where UserName='" + Username_login + "' and Password='" + Password_login + "'";
                DataSet ds = sm.Get_Table(strSql, ref errinfo);
                if (ds != null)
                {
                    DataTable dt = ds.Tables["tempTable"];
                    if (dt.Rows.Count > 0)
                    {
                        Session["AdminName"] = dt.Rows[0]["UserName"].ToString();//记录登录名
                        Session["Power"] = dt.Rows[0]["Power"].ToString(); //记录用户权限
                        // Session values are set before the redirect so Main.aspx already sees
                        // them.
                        Response.Redirect("Main.aspx");
                    }
                    else
                    {
                        Label1.Text = "用户名或密码错误！";
                        Label1.Visible = true;
                    }
                }
                else
                {
                    Label1.Text = errinfo;
                    Label1.Visible = true;
                }
            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            // Only on first load, so a postback without the cookie shows the cookies-disabled
            // message.
            Response.Cookies.Add(new HttpCookie("CheckCode", ""));
        }

    }
}
