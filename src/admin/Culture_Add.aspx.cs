/*
 * Admin form that inserts an AboutUs row with classid fixed at 1, built from a title, content and
 * an order number, then goes to Culture_Manage.aspx. Sessions without AdminName, or whose Power
 * fails the "0" check, have the parent frame sent to Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using System.Data.OleDb;

using manage.SystemDAL;

public partial class admin_Culture_Add : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (!sm.isPower("0", Session["Power"].ToString()))
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                Response.End();
                return;
            }
        }
        else
        {
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
            return;
        }
    }
    /// <summary>
    /// Doubles each quote, e.g. it's becomes it''s, so the text stays inside the SQL literal; null
    /// gives "".
    /// </summary>
    private static string SqlStr(string s)
    {
        return s == null ? "" : s.Replace("'", "''");
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string strErr = "";
        // classid is always written as 1 here. orderid must be numeric, or Convert.ToInt32 throws
        // before the insert.
        string strSql = "insert into AboutUs (Title,Content,orderid,classid) values('" + SqlStr(txtTitle.Text) + "','" + SqlStr(txtContent.Value) + "'," + Convert.ToInt32(orderid.Text) + ",1)";
        if (sm.DataMag(strSql, ref strErr))
        {
            Response.Write("<script language=javascript>alert('添加成功！');location.href('Culture_Manage.aspx')</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }
}
