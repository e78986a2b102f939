/*
 * Saves a visitor's message. The click handler builds one insert into Message from five text boxes
 * plus the current time. On success it calls sendmail and sends the browser to MsgList.aspx; on
 * failure it alerts the error text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using manage.SystemDAL;

public partial class Message : System.Web.UI.Page
{
    private sysmag sm = new sysmag();
    private basecontrol bc = new basecontrol();
    protected void LinkButton1_Click(object sender, EventArgs e)
    {

        string strErr = "";
        // Each text value has its single quotes doubled so the value stays inside its quoted
        // literal; for example, O'Neil becomes O''Neil. The timestamp is wrapped in the # date
        // delimiters of Jet/Access SQL.
        string strSql = "insert into Message(MsgTitle,username,email,other,message,inputdate) values('" + MsgTitle.Text.Replace("'", "''") +
            "','" + UName.Text.Replace("'", "''") + "','" + email.Text.Replace("'", "''") + "','" + other.Text.Replace("'", "''") +
            "','" + txtMessage.Text.Replace("'", "''") + "',#" + System.DateTime.Now.ToString() + "#)";
        if (sm.DataMag(strSql, ref strErr))
        {
            // The result of sendmail is not checked, so the thank-you alert and redirect follow as
            // soon as the insert succeeds.
            bc.sendmail("info@site.example", "您的网站有新的留言，注意查看回复！", "您的网站有新的留言点<a href='http://www.site.example' target='_blank'>这里</a>登录管理！",
               "info@site.example", "info@site.example", "<smtp-password>", "mail.site.example");
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('我们将尽快回复你的留言！');location.href='MsgList.aspx';", true);
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
        }
    }
}
