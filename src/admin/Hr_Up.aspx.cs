/*
 * Edits one HrDemand record chosen by the numeric ID query-string value, for admins whose power
 * passes check "0" or "2". On first load, Get_Hr copies the row's six fields into the form
 * controls. btnAdd_Click writes all six back with one UPDATE, then sends the browser to the list
 * page on success or back one history step on failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;
public partial class admin_Hr_Up : System.Web.UI.Page
{
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string strErr = "";
        // Every text value has its single quotes doubled so it stays inside its quoted SQL
        // literal, so O'Neil becomes O''Neil. The ID is converted with ToString and
        // Convert.ToInt32, so a missing or non-numeric ID throws.
        string sql = "update HrDemand set [HrName] = '"+HrName.Text.Replace("'", "''")+"',[HrRequireNum] = '" + HrRequireNum.Text.Replace("'", "''") + "',[HrAddress] = '" + HrAddress.Text.Replace("'", "''") + "',[HrSalary] = '" + HrSalary.Text.Replace("'", "''") + "',[HrValidDate] = '" + HrValidDate.Text.Replace("'", "''") + "',[HrDetail] = '" + HrDetail.Value.Replace("'", "''") + "' where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        if (sm.DataMag(sql, ref strErr))
        {
            Response.Write("<script>alert('成功修改');location.href='Hr_Manage.aspx';</script>");
        }
        else
        {
            Response.Write("<script>alert('" + strErr + "');history.go(-1);</script>");
        }
    }
    public void Get_Hr()
    {
        string strErr = "";
        string sql = "select * from [HrDemand] where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // An ID with no matching row, or a failed query, leaves the controls empty and shows
            // no message.
            if (dt.Rows.Count > 0)
            {
                HrAddress.Text = dt.Rows[0]["HrAddress"].ToString();
                HrDetail.Value = dt.Rows[0]["HrDetail"].ToString();
                HrName.Text = dt.Rows[0]["HrName"].ToString();
                HrRequireNum.Text = dt.Rows[0]["HrRequireNum"].ToString();
                HrSalary.Text = dt.Rows[0]["HrSalary"].ToString();
                HrValidDate.Text = dt.Rows[0]["HrValidDate"].ToString();
            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("2", Session["Power"].ToString()))
            {
                // Loading only on the first request keeps the admin's edits from being overwritten
                // by the stored values before btnAdd_Click reads them.
                if (!IsPostBack)
                {
                    Get_Hr();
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
    sysmag sm = new sysmag();
}
