/*
 * Admin product list for power "0". The first GET fills the category dropdown with an indented
 * tree from ProClass, then binds ProInfo joined to its category in a paged grid. Checked rows can
 * be deleted with their pictures or moved to the dropdown's category, and grid commands open the
 * edit or picture pages or flip is_show and is_top. After each change, Get_Condition and
 * Get_Product(1) rebind the grid without leaving the current page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using manage.SystemDAL;

public partial class admin_Pro_Manage : System.Web.UI.Page
{
   
    
    sysmag sm = new sysmag();
    protected basecontrol bc = new basecontrol();

    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int n = 0; n < arrlist.Count; n++)
            {
                string str_Err = "", strSql = "";
                // The row is read before deleting so its p_pic name is still known; an ID with no
                // row is skipped without a message.
                strSql = "select * from [ProInfo] where ID=" + Convert.ToInt32(arrlist[n]);
                DataSet ds = sm.Get_Table(strSql, ref str_Err);
                if (ds != null)
                {
                    DataTable dt = ds.Tables["tempTable"];
                    if (dt.Rows.Count > 0)
                    {
                        strSql = "delete * from [ProInfo] where ID=" + Convert.ToInt32(arrlist[n]);
                        if (sm.DataMag(strSql, ref str_Err))
                        {
                            // The picture under ../SYImg is removed only after the row delete
                            // succeeds, so a failed delete leaves both in place.
                            bc.DelSinFile(Server.MapPath("../SYImg"),dt.Rows[0]["p_pic"].ToString(), ref str_Err);
                        }
                        else
                        {
                            Response.Write("<script langugae=javascript>alert('" + str_Err + "')</script>");
                        }
                    }
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + str_Err + "')</script>");
                }
            }
            Get_Condition();
            Get_Product(1);

        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
   
    protected void Button1_Click(object sender, EventArgs e)
    {
        // "0" is the value of the placeholder item that Get_ProductSortShow adds first, so a move
        // needs a real category.
        if (ddlClass_y.SelectedValue == "0")
        {
            Response.Write("<script>alert('请选择类别！');</script>");
            return;
        }
        if (Request.Form["ID"] != null)
        {
            string ids = "", str_Err = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int n = 0; n < arrlist.Count; n++)
            {
                string strSql = "";
                // Each ID is updated separately. A failure writes an alert and the loop goes on
                // with the next ID, so one bad row does not stop the others.
                strSql = "update [ProInfo] set classid=" + Convert.ToInt32(ddlClass_y.SelectedValue) + " where ID=" + Convert.ToInt32(arrlist[n]);
                if (!sm.DataMag(strSql, ref str_Err))
                {
                    Response.Write("<script langugae=javascript>alert('" + str_Err + "')</script>");
                }
            }
            Get_Condition();
            Get_Product(1);
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void dgMenu_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // Response.Redirect ends the response for Up and PicManage, so the later command checks
        // run only for the toggle commands.
        int id = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            Response.Redirect("Pro_Up.aspx?ID=" + id);
        }
        if (e.CommandName == "PicManage")
        {
            Response.Redirect("ProPic_Manage.aspx?ID=" + id);
        }
        if (e.CommandName == "is_show")
        {
            string str_Err = "", strSql = "";
            // Access stores Yes/No as -1 or 0, and -(x+1) swaps them: -1 gives -(0)=0, and 0 gives
            // -(1)=-1.
            strSql = "update [ProInfo] set is_show=-(is_show+1) where ID=" + id;
            if (sm.DataMag(strSql, ref str_Err))
            {
                Get_Condition();
                Get_Product(1);
            }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + str_Err + "')</script>");
            }
        }
        if (e.CommandName == "is_top")
        {
            string str_Err = "", strSql = "";
            strSql = "update [ProInfo] set is_top=-(is_top+1) where ID=" + id;
            if (sm.DataMag(strSql, ref str_Err))
            {
                Get_Condition();
                Get_Product(1);
            }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + str_Err + "')</script>");
            }
        }
 
    }
    public void Get_Condition()
    {
        
    }
    private void Get_Product(int page)
    {
        string str_Err = "";
        // The INNER JOIN leaves out products whose classid has no ProClass row. lblWhere.Text is
        // pasted between the join and ORDER BY, so it must be empty or a clause starting with a
        // space.
        string strSql = "SELECT ProInfo.*, ProClass.classname FROM ProInfo INNER JOIN ProClass ON ProInfo.classid = ProClass.id"
                     + lblWhere.Text
                     + " order by updatetime,ProInfo.id";
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int dtcount = dt.Rows.Count;
            Page1.RecordCount = dtcount;
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // Steps back one grid page when the grid's PageCount from its last binding exceeds the
            // pager's count for the new total, for example after deleting the only rows on the
            // last page. The pager is 1-based and the grid 0-based.
            if (dgMenu.PageCount > Page1.PageCount && dgMenu.CurrentPageIndex != 0)
            {
                dgMenu.CurrentPageIndex -= 1;
            }
            dgMenu.DataSource = dt;
            dgMenu.DataBind();
            if (dtcount > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" +
                Page1.PageCount + "页";

            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
        }
    }
    private DataSet Get_ProductSort()
    {
        string str_Err = "";
        // Categories with id 1 or lower are left out. Rows come sorted by left_value, then id, and
        // that order becomes the dropdown order.
        string strSql = "select * from [ProClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
            return null;
        }
    }
    private void Get_ProductSortShow()
    {
        ddlClass_y.Items.Add(new ListItem("请选择类别", "0"));

        DataTable sort;
        sort = Get_ProductSortTree();
        // When the category query fails, only the placeholder item remains.
        if (sort == null) return;
        int n = sort.Rows.Count;
        for (int i = 0; i < n; i++)
        {
            string menuname = sort.Rows[i]["ClassName"].ToString();
            string id = sort.Rows[i]["ID"].ToString();
            ListItem li = new ListItem(menuname, id);
            ddlClass_y.Items.Add(li);
        }
      
    }
    private DataTable Get_ProductSortTree()
    {
        DataTable tb = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {
            tb.Columns.Add(new DataColumn("ID", typeof(string)));
            tb.Columns.Add(new DataColumn("ClassName", typeof(string)));
            tb.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable dt = ds.Tables["tempTable"];
            int x = dt.Rows.Count;
            for (int i = 0; i < x; i++)
            {
                DataRow dr = tb.NewRow();
                dr["ID"] = dt.Rows[i]["ID"];
                string sTemp = "";
                // Each level above 1 adds one full-width space, and every level above 1 ends with
                // ├. For example, level 3 gives two spaces and ├ before the name, while level 1
                // shows the bare name.
                for (int j = 1; j < Convert.ToInt32(dt.Rows[i]["level"].ToString()); j++)
                {
                    sTemp += "　";
                }
                if (Convert.ToInt32(dt.Rows[i]["level"].ToString()) > 1)
                {
                    sTemp += "├";
                }
                dr["ClassName"] = sTemp + dt.Rows[i]["ClassName"];
                dr["fid"] = dt.Rows[i]["fid"];
                tb.Rows.Add(dr);
            }

            return tb;
        }
        // null signals that Get_ProductSort failed, after it has already written the alert.
        return null;
    }
    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
       
        Get_Condition();
        // Page 0 resets the grid and the pager to the first page for the new search.
        Get_Product(0);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_ProductSortShow();                   
                    Get_Condition();
                    Get_Product(0);
                    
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
        // The pager's index is 1-based and the grid's is 0-based, hence the minus one;
        // Get_Product(1) keeps these indexes.
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Product(1);
    }
}
