/*
 * The admin main page, which sends the whole frameset to Login.aspx when the session has no
 * AdminName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class admin_Main : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["AdminName"] == null)
        {
            
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            // Ending the response here stops the rest of the page from being rendered.
            Response.End();
        }
    }
}
