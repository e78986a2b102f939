/*
 * Edits one AboutUs row chosen by the ID query value, for admins holding power "0". The first GET
 * fills the title, order and content fields, and the edit button writes them back with an UPDATE
 * and then sends the browser to Culture_Manage.aspx. Cancel goes back there without saving.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
using manage.SystemDAL;

public partial class admin_Culture_Up : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    
   

    protected void btnCanle_Click(object sender, EventArgs e)
    {
        Response.Redirect("Culture_Manage.aspx");
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string str_Err = "", str_Sql = "";

        // Single quotes in the text fields are doubled so they stay inside SQL string literals.
        // orderid and ID go through Convert.ToInt32, which throws on non-numeric input before any
        // SQL runs.
        str_Sql = "update AboutUs set Title='" + txtTitle.Text.Replace("'", "''") + "',Content='" + txtContent.Value.Replace("'", "''") + "',orderid=" + Convert.ToInt32(orderid.Text) + " where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());

        if (sm.DataMag(str_Sql, ref  str_Err))
        {
            Response.Write("<script language=javascript>alert('修改成功！');location.href('Culture_Manage.aspx?ID=" + Request.QueryString["ID"].ToString() + "')</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
        }
    }
    private void Get_AboutUs()
    {
        string str_Err = "";
        string strSql = "select * from AboutUs where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                txtTitle.Text = dt.Rows[0]["Title"].ToString();
                orderid.Text = dt.Rows[0]["orderid"].ToString();

                txtContent.Value = dt.Rows[0]["Content"].ToString();

            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
        }
    }
    /// <summary>
    /// Access needs a non-null AdminName session value and isPower("0", Power); otherwise a script
    /// moves the parent frame to Login.aspx and Response.End stops the page. Fields load only when
    /// the request is not a postback, so edited values survive the edit button's round trip.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_AboutUs();
                }
            }
            else
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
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
