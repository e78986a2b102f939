/*
 * Lists HrDemand job records, newest HrDate first, in a paged grid for admins whose Power passes
 * isPower for "0" or "2". Each row has an edit command, and checked rows can be deleted in bulk.
 * Get_Hr reloads the whole table on each call and keeps the grid's page index in step with the
 * separate pager control. The pager's page numbers start at 1, while the grid's start at 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using manage.SystemDAL;

public partial class admin_Hr_Manage : System.Web.UI.Page
{
    protected manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("2", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_Hr(0);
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
    protected void dgHr_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys holds each displayed row's key field, so the clicked row's item index gives the
        // HrDemand ID to edit.
        int k_id = Convert.ToInt32(dgHr.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            Response.Redirect("Hr_Up.aspx?ID=" + k_id);

        }
    }
    private void Get_Hr(int page)
    {
        string strErr = "";
        string sql = "select * from HrDemand order by HrDate desc";

        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowsnum = dt.Rows.Count;
            Page1.RecordCount = rowsnum;
            // Passing 0 returns both controls to the first page; any other value keeps the current
            // page.
            if (page == 0)
            {
                dgHr.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // PageCount still reflects the previous bind here. When deletions shrink the data, the
            // grid steps back a page instead of pointing past the end. For example, with ten rows
            // a page, removing the only row on page 3 of 21 leaves the pager with 2 pages and
            // moves the grid from index 2 to 1.
            if (dgHr.PageCount > Page1.PageCount && dgHr.CurrentPageIndex != 0)
            {
                dgHr.CurrentPageIndex -= 1;
            }
            dgHr.DataSource = dt;
            dgHr.DataBind();
            if (rowsnum > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }

    protected void Page1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager counts from 1 and the grid from 0, so pager page 3 is grid index 2.
        dgHr.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Hr(1);
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            // Checkboxes sharing the name ID post their values as one comma-separated string. Each
            // value is converted and deleted in its own statement, and Convert.ToInt32 throws on a
            // non-numeric value.
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int i = 0; i < arrlist.Count; i++)
            {
                string strErr = "";
                string sql = "";
                sql = "delete * from [HrDemand] where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(sql, ref strErr))
                {
                    // The grid is rebound after each successful delete, keeping the current page.
                    // A failed delete alerts and the loop continues with the next ID.
                    Get_Hr(1);
                }
                else
                { Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>"); }
            }
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
}
