/*
 * Admin page that lists AboutUs rows in a DataGrid paged by Page1. It lets a user edit the title
 * and order number in place, delete one or several rows, or jump to AboutUsUp.aspx. Page_Load
 * admits only sessions whose Power passes isPower for "0" or "1". Every handler ends by calling
 * Get_Menu, which reloads all rows, syncs the grid with the pager and reattaches the delete
 * confirmation. The pager is 1-based while the DataGrid is 0-based, and Page1_PageChanged converts
 * between them.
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

public partial class manage_AboutUs_Manage : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void btnDel_Click(object sender, EventArgs e)//批量删除
    {
        // Checkboxes sharing the name ID post their checked values as one comma-separated string,
        // e.g. "3,7,12" gives three deletes.
        if (Request.Form["ID"] != null)
        {
            string sDels = "";
            sDels = Request.Form["ID"];
            ArrayList arrIDs = new ArrayList();
            string[] strDels = sDels.Split(',');
            foreach (string strChkId in strDels)
            {
                arrIDs.Add(strChkId);
            }
            for (int i = 0; i < arrIDs.Count; i++)
            {
                string strverify = "";
                string strsql = "";
                // Convert.ToInt32 throws FormatException on a value that is not a number, which
                // stops the remaining deletes.
                strsql = "delete * from AboutUs where ID=" + Convert.ToInt32(arrIDs[i]);
                if (sm.DataMag(strsql, ref strverify))
                {
                    // The grid is rebound after each successful delete, not once at the end.
                    Get_Menu(1);
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + strverify + "')</script>");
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
        // Setting -1 leaves no row in edit mode, and the grid must be rebound to redraw without
        // the editors.
        dgMenu.EditItemIndex = -1;
        Get_Menu(1);
    }
    protected void dgMenu_EditCommand(object source, DataGridCommandEventArgs e)
    {
        dgMenu.EditItemIndex = e.Item.ItemIndex;
        Get_Menu(1);
    }

    protected void dgMenu_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys gives the row id of the clicked item, and it is read before the command name is
        // checked.
        int iuid = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            //修改
            Response.Redirect("AboutUsUp.aspx?ID=" + iuid);
        }
        // This branch is reached only for commands other than Up, since Response.Redirect above
        // ends the response.
        if (e.CommandName == "Del")
        {
            //删除
            string strverify = "";
            string strSql = "delete * from AboutUs where ID=" + iuid;
            // On success the script reloads AboutUs.aspx as a fresh non-postback request, which
            // rebinds the list.
            if (sm.DataMag(strSql, ref strverify))
            { Response.Write("<script language=javascript>location.href('AboutUs.aspx')</script>"); }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + strverify + "')</script>");
            }
        }
    }

    protected void dgMenu_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
        // Only the row in edit mode has the title and orderid text boxes, so other item types are
        // skipped.
        if (e.Item.ItemType == ListItemType.EditItem)
        {
            TextBox txtTitle = (TextBox)(e.Item.FindControl("title"));
            TextBox txtOrderID = (TextBox)(e.Item.FindControl("orderid"));
            txtTitle.Text = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "title"));
            txtOrderID.Text = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "orderid"));
        }
    }
    protected void dgMenu_UpdateCommand(object source, DataGridCommandEventArgs e)
    {
        TextBox txtTitle = (TextBox)(dgMenu.Items[e.Item.ItemIndex].FindControl("title"));
        TextBox txtOrderID = (TextBox)(dgMenu.Items[e.Item.ItemIndex].FindControl("orderid"));
        DropDownList ddlClass_sc = (DropDownList)e.Item.FindControl("ddlClass_sc");

        // An empty title rebinds without saving, and EditItemIndex is left as it is, so the row
        // stays in edit mode.
        if (txtTitle.Text == "")
        {
            Get_Menu(1);
        }
        else
        {
            int iuid = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
            string strverify = "";
            // Single quotes in the title are doubled so it stays inside its SQL string literal.
            // The orderid must parse as an integer or Convert.ToInt32 throws.
            string strSql = @"update AboutUs set [title]='" + txtTitle.Text.Replace("'", "''") + "',[orderid]=" + Convert.ToInt32(txtOrderID.Text) + " where [id]=" + iuid;
            if (sm.DataMag(strSql, ref strverify))//更新数据库
            {
                // Edit mode is left only after a successful save, so a failed update keeps the
                // editors open.
                dgMenu.EditItemIndex = -1;
                Get_Menu(1);
            }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + strverify + "')</script>");
            }
        }
    }

    /// <summary>
    /// The pager always gets the record count; with page 0 both grid and pager are reset to the
    /// start, any other value keeps the current page.
    /// </summary>
    protected void Get_Menu(int page)
    {
        string strverify = "";
        string sqlstring = "select AboutUs.id,title,orderid from AboutUs order by AboutUs.id desc";
        DataSet ds = sm.Get_Table(sqlstring, ref strverify);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int recordcount = dt.Rows.Count;
            Page1.RecordCount = recordcount;
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // After deletes, the pager already reflects the new count while the grid still reports
            // its previous page count. Stepping back one page keeps the grid index in range: with
            // 10 rows per page in both, deleting the only row on page 2 of 11 rows leaves the
            // pager at 1 page and moves the grid back to index 0.
            if (dgMenu.PageCount > Page1.PageCount && dgMenu.CurrentPageIndex != 0)
            {
                dgMenu.CurrentPageIndex -= 1;
            }
            dgMenu.DataSource = dt;
            dgMenu.DataBind();
            if (recordcount > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }

            // Rows are recreated on every DataBind, so the confirm handler must be added again
            // after each bind.
            int cot = dgMenu.Items.Count;
            for (int i = 0; i < cot; i++)
            {
                LinkButton lbDel = ((LinkButton)dgMenu.Items[i].FindControl("lbtnDel"));
                lbDel.Attributes.Add("onClick", "return confirm('你确认要删除吗？');");
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strverify + "')</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // Both checks read Session["Power"], and either right, "0" or "1", is enough.
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("1", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_Menu(0);
                }
            }
            else
            {
                // Targeting window.parent sends the whole window to Login.aspx even when the page
                // sits inside a frame, and Response.End stops further page processing.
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
        // Pager page n maps to grid page n − 1, e.g. pager page 3 shows grid page 2.
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        // Passing 1 keeps the indexes just set instead of resetting them to 0.
        Get_Menu(1);
    }
}
