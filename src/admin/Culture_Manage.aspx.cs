/*
 * Manages the AboutUs records that have a class id, shown as a paged, editable grid for a
 * logged-in admin. Page_Load checks the session and power level, then binds the first page through
 * Get_Menu. After a grid update, cancel or delete, or a pager change, the handler calls
 * Get_Menu(1) to rebind without resetting the page. Get_Menu reloads the whole list each time,
 * keeps the grid in step with the Page1 pager, and adds a delete confirmation to each row.
 * Failures are shown in the browser as a script alert.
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
using System.Data.SqlClient;
using manage.SystemDAL;

public partial class admin_Culture_Manage : System.Web.UI.Page
{
    /// <summary>
    /// Shared data helper used for the power check, the list query and every update or delete
    /// statement on this page.
    /// </summary>
    sysmag sm=new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        // If there is no AdminName in session, or the power check for "0" fails, the page sends
        // the parent window to Login.aspx and ends the response, so nothing below runs.
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                // Binding only on the first request keeps the grid's edit and paging state across
                // postbacks, because each handler rebinds for itself.
                if (!IsPostBack)
                {
                    Get_Menu(0);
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



  


    /// <summary>
    /// Deletes each row whose ID checkbox was posted. The browser posts the checked values as one
    /// comma-separated string, so "3,7" gives two deletes.
    /// </summary>
    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            String ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            string[] arr = ids.Split(',');
            foreach (string pid in arr)
            {
                arrlist.Add(pid);
            }
            for (int i = 0; i < arrlist.Count; i++)
            {
                string strErr = "";
                string sqlstr = "";
                // Convert.ToInt32 throws on any value that is not a number, so only integer ids
                // reach the statement.
                sqlstr = "delete * from AboutUs where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(sqlstr, ref strErr))
                {
                    // The grid is rebound after each successful delete, and the current page is
                    // kept.
                    Get_Menu(1);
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
    protected void dgMenu_CancelCommand(object source, DataGridCommandEventArgs e)
    {
        this.dgMenu.EditItemIndex = -1;
        Get_Menu(1);
    }
    protected void dgMenu_EditCommand(object source, DataGridCommandEventArgs e)
    {
        this.dgMenu.EditItemIndex = e.Item.ItemIndex;
        Get_Menu(1);
    }
    protected void dgMenu_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys holds the row id, which is read using the clicked item's index on the current
        // page.
        int getid = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            // Response.Redirect ends the response here, so for an Up command the Del check below
            // is never reached.
            Response.Redirect("Culture_Up.aspx?ID=" + getid);
        }
        if (e.CommandName == "Del")
        {
            string strErr = "";
            string sqlstr = "delete * from AboutUs where ID=" + getid;
            if (sm.DataMag(sqlstr, ref strErr))
                Response.Write("<script language=javascript>location.href('AboutUs.aspx')</script>");
            else
                Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
        }
    }
    protected void dgMenu_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Only the row in edit mode has the title and orderid text boxes, so they are filled from
        // the bound data for that item alone.
        if (e.Item.ItemType == ListItemType.EditItem)
        {
            TextBox title = (TextBox)e.Item.FindControl("title");
            TextBox orderid = (TextBox)e.Item.FindControl("orderid");
            title.Text = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "title"));
            orderid.Text = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "orderid"));
        }
    }
    protected void dgMenu_UpdateCommand(object source, DataGridCommandEventArgs e)
    {
        TextBox title = (TextBox)this.dgMenu.Items[e.Item.ItemIndex].FindControl("title");

        TextBox orderid = (TextBox)this.dgMenu.Items[e.Item.ItemIndex].FindControl("orderid");


        DropDownList ddlType_sc = (DropDownList)e.Item.FindControl("ddlClass_sc");
        // An empty title saves nothing and rebinds with the row still in edit mode.
        if (title.Text == "")
        {
            Get_Menu(1);
        }
        else
        {
            int id = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
            string strErr = "";
            // Single quotes in the title are doubled for the SQL literal. Orderid must parse as an
            // integer, or Convert.ToInt32 throws.
            string sqlstr = "update AboutUs set [title]='" + title.Text.Replace("'", "''") + "',[orderid]=" + Convert.ToInt32(orderid.Text) +" where [id]=" + id;
            if (sm.DataMag(sqlstr, ref strErr))
            {
                // Leaving edit mode before rebinding shows the saved row as plain text again.
                this.dgMenu.EditItemIndex = -1;
                Get_Menu(1);
            }
            else
                Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
        }
    }
    #region 显示
    protected void Get_Menu(int page)
    {
        string msg = "";
        string strsql = "select AboutUs.id,title,orderid from AboutUs where classid is not null order by orderid";
        // The helper returns null on failure and puts the reason in msg. Otherwise it returns a
        // DataSet whose table is named "tempTable".
        DataSet ds = sm.Get_Table(strsql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int count = dt.Rows.Count;
            // The pager always gets the record count. A page of 0 resets both controls to the
            // start; any other value keeps the current page and edit state.
            Page1.RecordCount = count;
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // If the grid has more pages than the pager now allows, for example after deleting the
            // only row on the last page, the grid steps back one page so it does not point past
            // the end.
            if (dgMenu.PageCount > Page1.PageCount)
                if (dgMenu.CurrentPageIndex != 0)
                    dgMenu.CurrentPageIndex = dgMenu.CurrentPageIndex - 1;

            this.dgMenu.DataSource = dt;
            this.dgMenu.DataBind();
            if (count > 0)
            {
                this.lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
                lblPage.Text = "共有0条记录，第：0/0页";
            int dglong = dgMenu.Items.Count;
            // Each visible row's delete link gets a browser confirm, and returning false from it
            // cancels the postback.
            for (int i = 0; i < dglong; i++)
            {
                LinkButton sb = (LinkButton)dgMenu.Items[i].FindControl("lbtnDel");
                sb.Attributes.Add("onClick", "return confirm('你确认要删除吗？');");
            }
        }
        else
            Response.Write("<script language=javascript>alert('" + msg + "')</script>");
    }
    #endregion

    #region 页码
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager counts pages from 1 and the grid from 0, so pager page 3 shows grid index 2.
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Menu(1);
    }
    #endregion
}
