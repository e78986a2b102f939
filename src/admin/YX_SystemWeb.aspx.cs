/*
 * Admin page code-behind whose load handler and Button1 click handler are both empty.
 */
using System;
using manage.SystemDAL;
public partial class admin_YX_SystemWeb:System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
       
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
    }
}
