/*
 * Lists the records of the HrAccept table, newest first by AddDate, in a paged DataGrid for
 * signed-in admins whose power passes check "0" or "2". It also deletes the records whose IDs are
 * posted from the page. Page_Load guards access and binds the first page. Get_Hr is the single
 * binding routine, reused after each delete and by the pager. The AspNetPager control Page1 counts
 * pages from 1 and the DataGrid counts from 0, so the two indexes are kept one apart.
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
using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;
public partial class admin_HrAcc_Manage : System.Web.UI.Page
{
    /// <summary>
    /// 根据选中的ID删除记录
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDel_Click(object sender, EventArgs e)
    {
        // The posted ID field holds comma-separated values, for example "3,7,12", and each value
        // becomes its own delete.
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList al = new ArrayList();
            foreach (string n in ids.Split(','))
            {
                al.Add(n);
            }
            for (int i = 0; i < al.Count; i++)
            {
                string strErr = "";
                string sql = "";
                // Each value goes through Convert.ToInt32, so a non-numeric value throws before
                // any SQL is built for it.
                sql = "delete * from [HrAccept] where ID=" + Convert.ToInt32(al[i]);
                if (sm.DataMag(sql, ref strErr))
                {
                    // The grid is rebound after every successful delete, so a list of three IDs
                    // rebinds it three times.
                    Get_Hr(1);
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
                }
            }
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }

    protected void dgHr_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys holds the key of each bound row and is looked up by the clicked row's index.
        int ID = Convert.ToInt32(dgHr.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            Response.Redirect("HrAcc_Detail.aspx?ID=" + ID);
        }
    }


    /// <summary>
    /// 根据日期时间查询，并绑定数据到DataGrid
    /// </summary>
    /// <param name="page"></param>
    private void Get_Hr(int page)
    {
        string strErr = "";
        string sql = "select * from HrAccept order by AddDate desc";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowscount = dt.Rows.Count;
            Page1.RecordCount = rowscount;
            // A page value of 0 resets both controls to the start. Any other value keeps the
            // indexes already set, as Page1_PageChanged does before calling this.
            if (page == 0)
            {
                dgHr.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // The grid's page count still reflects the previous binding. When it exceeds the count
            // the pager derives from the new total, for example after removing the only row on the
            // last page, the grid steps back one page.
            if (dgHr.PageCount > Page1.PageCount && dgHr.CurrentPageIndex != 0)
            {
                dgHr.CurrentPageIndex = dgHr.CurrentPageIndex - 1;
            }
            this.dgHr.DataSource = dt;
            this.dgHr.DataBind();
            if (rowscount > 0)
            {
                this.lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                this.lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }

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
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        // Pager page 3 maps to grid index 2.
        dgHr.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Hr(1);
    }
    protected basecontrol bc = new basecontrol();
    sysmag sm = new sysmag();
}
