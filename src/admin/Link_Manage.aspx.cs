/*
 * Admin page for the Link table. One pair of text boxes serves both adding and editing: btnAdd and
 * btnUp are shown one at a time, and kefuID holds the id of the row being edited. Get_Admin fills
 * the grid, which Page1 pages, and Page1_PageChanged maps the pager's 1-based index to the
 * DataGrid's 0-based one. Only sessions whose Power passes isPower for "0" get past Page_Load.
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

public partial class admin_Link_Manage : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string strverify = "";
        string strsql = "insert into [Link] (l_title,l_url) values ('" + l_title.Text.Replace("'", "''") + "','" + l_url.Text.Replace("'", "''") + "')";
        if (sm.DataMag(strsql, ref strverify))//添加成功
        {
            // The script reloads the page, and that fresh request puts the form back in add mode
            // through Page_Load.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('添加成功！');location.href('Link_Manage.aspx');", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
        }
    }

    protected void btnDel_Click(object sender, EventArgs e)//批量删除
    {
        // When no box is checked the form posts no ID field, so nothing is deleted and the grid is
        // not rebound.
        if (Request.Form["ID"] == null)
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('请选择要操作的对象！！！')", true);
            return;
        }
        string sDels = "";
        sDels = Request.Form["ID"];
        ArrayList arrIDs = new ArrayList();
        // Checked boxes named ID arrive as one comma-separated string, e.g. "2,5" deletes rows 2
        // and 5 in turn.
        string[] strDels = sDels.Split(',');
        foreach (string strChkId in strDels)
        {
            arrIDs.Add(strChkId);
        }
        for (int i = 0; i < arrIDs.Count; i++)
        {
            string strverify = "";
            string strsql = "";
            strsql = "delete * from [Link] where ID=" + Convert.ToInt32(arrIDs[i]);
            if (!sm.DataMag(strsql, ref strverify))
            {
                // Every registration uses the same type and an empty key, and ClientScriptManager
                // keeps only the first script for a given type and key. So at most one failure
                // alert is shown.
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
            }
        }
        // Rebinding with 1 keeps the current page, and the pager gets the new record count.
        Get_Admin(1);
    }

    protected void btnUp_Click(object sender, EventArgs e)
    {
        string strverify = "";
        // kefuID.Text must hold an integer, which is set when a row's Up command runs; otherwise
        // int.Parse throws.
        string strsql = "update [Link] set [l_title]='" + l_title.Text.Replace("'", "''") + "',[l_url]='" + l_url.Text.Replace("'", "''") + "' where id=" + int.Parse(kefuID.Text);
        if (sm.DataMag(strsql, ref strverify))//修改成功
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('修改成功！');location.href('Link_Manage.aspx');", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
        }
    }
    protected void dgAdmin_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        if (e.CommandName == "Up")//修改
        {
            // This switches the form into edit mode, and a later fresh request switches it back
            // through Page_Load.
            btnAdd.Visible = false;
            btnUp.Visible = true;
            kefuID.Text = dgAdmin.DataKeys[e.Item.ItemIndex].ToString();
            int id = Convert.ToInt32(dgAdmin.DataKeys[e.Item.ItemIndex].ToString());
            string strverify = "";
            string strsql = "select * from [Link] where id=" + id;
            DataSet ds = sm.Get_Table(strsql, ref strverify);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                // If the row is gone, Rows[0] throws IndexOutOfRangeException.
                l_title.Text = dt.Rows[0]["l_title"].ToString();
                l_url.Text = dt.Rows[0]["l_url"].ToString();
            }
        }
    }
    /// <summary>
    /// The pager always gets the record count; page 0 resets grid and pager to the start, other
    /// values keep the current page.
    /// </summary>
    protected void Get_Admin(int page)
    {
        string strverify = "";
        string sqlstring = "select * from [Link]";
        DataSet ds = sm.Get_Table(sqlstring, ref strverify);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int recordcount = dt.Rows.Count;
            Page1.RecordCount = recordcount;
            if (page == 0)
            {
                dgAdmin.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // The pager already holds the new record count while the grid still reports its
            // previous page count. Stepping back one page keeps the grid index valid after deletes
            // empty the last page.
            if (dgAdmin.PageCount > Page1.PageCount && dgAdmin.CurrentPageIndex != 0)
            {
                dgAdmin.CurrentPageIndex -= 1;
            }
            dgAdmin.DataSource = dt;
            dgAdmin.DataBind();
            if (recordcount > 0)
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
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "')", true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    // The first request starts in add mode on the first page.
                    btnAdd.Visible = true;
                    btnUp.Visible = false;
                    Get_Admin(0);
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
        // Pager page n is grid page n − 1, e.g. pager page 2 shows grid page 1.
        dgAdmin.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Admin(1);
    }
}
