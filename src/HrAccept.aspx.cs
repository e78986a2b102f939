/*
 * Button2's handler only registers a startup script alerting "c"; Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class HrAccept : System.Web.UI.Page
{
    protected void Button2_Click(object sender, EventArgs e)
    {
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('c');", true);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
