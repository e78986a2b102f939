/*
 * Forwards a sign-in to an external login page. Clicking the image button registers a startup
 * script that opens a new window on that page, passing the typed username and password as
 * URL-encoded query values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class include_login : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ClientScriptManager sm = Page.ClientScript;
        Type cstype = this.GetType();
        string name = "";
        sm.RegisterStartupScript(cstype, name, "window.open('http://www.portal.example/bbs/login.asp?action=chk&username=" + HttpUtility.UrlEncode(username.Value) + "&password=" + HttpUtility.UrlEncode(password.Value) + "');", true);
    }
}
