/*
 * Admin form that inserts one HrDemand record from its text fields and editor, stamped with the
 * server's current time. Page_Load lets through only sessions whose Power passes isPower for "0"
 * or "2". The insert itself runs in btnAdd_Click, after that check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;

public partial class admin_Hr_Add : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // DateTime.Now.ToString uses the server culture's format, and the text is placed between #
        // delimiters, the Access date literal form.
        string strNow = System.DateTime.Now.ToString();
        string strverify = "";
        // Each value has its single quotes doubled so it stays inside its SQL string literal, and
        // every field, including HrRequireNum and HrValidDate, is inserted as quoted text.
        string strsql = "" +
                       "INSERT INTO HrDemand " +
                       "( [HrName] ," +
                       "[HrRequireNum] ," +
                       "[HrAddress] ," +
                       "[HrSalary] ," +
                       "[HrValidDate] ," +
                       "[HrDetail] ," +
                       "[HrDate]) " +
                       "VALUES " +
                       "('" + HrName.Text.Replace("'", "''") + "'," +
                       "'" + HrRequireNum.Text.Replace("'", "''") + "'," +
                       "'" + HrAddress.Text.Replace("'", "''") + "'," +
                       "'" + HrSalary.Text.Replace("'", "''") + "'," +
                       "'" + HrValidDate.Text.Replace("'", "''") + "'," +
                       "'" + HrDetail.Value.Replace("'", "''") + "'," +
                       "#" + strNow + "#)";
        if (sm.DataMag(strsql, ref strverify))
        {
            // On success the script sends the browser on to Hr_Manage.aspx.
            Response.Write("<script>alert('添加成功');location.href='Hr_Manage.aspx';</script>");
           
        }
        else
        {
            Response.Write("<script>alert('" + strverify + "');</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (!sm.isPower("0", Session["Power"].ToString()) && !sm.isPower("2", Session["Power"].ToString()))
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
