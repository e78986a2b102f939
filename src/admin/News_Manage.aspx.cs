/*
 * An admin grid of news rows, each joined to its class name. A user holding right "0" or "3" can
 * toggle is_show or is_top on a row, open a row for editing, delete the checked rows, or move them
 * to another class. Get_Product reads every matching row and lets the DataGrid dgMenu do the
 * paging. The Page1 pager supplies the total count and the page the user picks, so the two page
 * indexes have to be kept in step by hand. Every action ends by calling Get_Product again.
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
using Wuqi.Webdiyer;

public partial class admin_News_Manage : System.Web.UI.Page
{
    protected manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["AdminName"] != null)
        {
            // The page opens only when the session's Power grants right "0" or right "3". Every
            // other case sends the frameset back to Login.aspx.
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("3", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    // The class list is filled on the first load only. View state keeps it across
                    // postbacks.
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
    public void Get_Condition()
    {
    }
    /// <summary>
    /// The pager always takes the new row count. A page of 0 means a fresh search: grid and pager
    /// go back to the first page. Any other value keeps the current page.
    /// </summary>
    private void Get_Product(int page)
    {
        string s_Result = "";
        // lblWhere.Text is pasted straight between the join and the ORDER BY, so any text it holds
        // has to be a complete SQL WHERE clause.
        string sql = "SELECT NewsInfo.*, NewsClass.classname FROM NewsInfo INNER JOIN NewsClass ON NewsInfo.classid = NewsClass.id"+lblWhere.Text+" order by updatetime,NewsInfo.id";
        
        DataSet ds = sm.Get_Table(sql, ref s_Result);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int count = dt.Rows.Count;

            // The pager gets the full row count. Its PageCount then follows from that count and
            // its PageSize.
            Page1.RecordCount = count;
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // dgMenu.PageCount still comes from the previous binding, while Page1.PageCount
            // already reflects the new count. If a delete shrank the grid from 3 pages to 2 while
            // it was on index 2, the grid steps back to index 1 and is not bound past the end. It
            // steps back only one page.
            if (dgMenu.PageCount > Page1.PageCount)
            {
                if (dgMenu.CurrentPageIndex != 0)
                {
                    dgMenu.CurrentPageIndex = dgMenu.CurrentPageIndex - 1;
                }
            }
            dgMenu.DataSource = dt;
            dgMenu.DataBind();
            if (count > 0)
            {
                // The label shows the pager's index, so a fresh search with page 0 shows page 0.
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }

        }
        else
        {
            
            Response.Write("<script language=javascript>alert('" + s_Result + "')</script>");
        }
    }
    protected void dgMenu_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys holds each row's key, and the item index picks the key of the row that was
        // clicked.
        int ID = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {

            // Response.Redirect ends the response by default, so the command checks below are not
            // reached.
            Response.Redirect("News_Up.aspx?ID=" + ID);
        }
        if (e.CommandName == "is_show")
        {
            string s_result = "";
            // The update flips the value between 0 and -1. From 0 it gives -(0+1) = -1, and from
            // -1 it gives -(-1+1) = 0.
            string s_strSql2 = "update [NewsInfo] set is_show=-(is_show+1) where ID=" + ID;
            if (sm.DataMag(s_strSql2, ref s_result))
            {

                Get_Condition();
                // Passing 1 reloads the data but keeps the page the user is on.
                Get_Product(1);
            }
            else
            {

                Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
            }

        }
        if (e.CommandName == "is_top")
        {
            string s_result = "";
            string s_strSql2 = "update [NewsInfo] set is_top=-(is_top+1) where ID=" + ID;
            if (sm.DataMag(s_strSql2, ref s_result))
            {

                Get_Condition();
                Get_Product(1);
            }
            else
            {

                Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
            }

        }

    }


    protected void Page1_PageChanged(object src, PageChangedEventArgs e)
    {

        Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager counts pages from 1 and the DataGrid counts from 0, so pager page 3 becomes
        // grid index 2.
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Product(1);
    }


    private DataSet Get_ProductSort()
    {
        string s_Result = "";
        string sql = "select * from [NewsClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sql, ref s_Result);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            
            // The alert is written into the response, and a null return tells Get_ProductSortTree
            // to give up.
            Response.Write("<script language=javascript>alert('" + s_Result + "')</script>");
            return null;
        }
    }

    /// <summary>
    /// The first entry has value "0" and acts as the "please choose" prompt. Button1_Click moves
    /// nothing while it is chosen.
    /// </summary>
    private void Get_ProductSortShow()
    {
        ddlClass_y.Items.Add(new ListItem("请选择类别", "0"));
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;
        int count = dt.Rows.Count;
        for (int i = 0; i < count; i++)
        {

            string sText = dt.Rows[i]["ClassName"].ToString();
            string sValue = dt.Rows[i]["ID"].ToString();

            ListItem li = new ListItem(sText, sValue);
            ddlClass_y.Items.Add(li);
        }

    }

    /// <summary>
    /// Builds a display table of ID, indented ClassName and fid from the class rows, in the order
    /// the query returned them. It returns null if the load failed. If there are no rows, it
    /// returns a table that has the columns but no rows.
    /// </summary>
    private DataTable Get_ProductSortTree()
    {
        DataTable dt = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {

            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable _dt = ds.Tables["tempTable"];
            int count = _dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {

                DataRow dr = dt.NewRow();
                dr["ID"] = _dt.Rows[i]["ID"];
                string sTemp = "";
                // A row at level L gets L-1 full-width spaces. Level 3 gives two spaces and then
                // "├" before the name, while a level-1 name stays as it is.
                for (int j = 1; j < Convert.ToInt32(_dt.Rows[i]["level"].ToString()); j++)
                {
                    sTemp = sTemp + "　";
                }
                if (Convert.ToInt32(_dt.Rows[i]["level"].ToString()) > 1)
                {
                    sTemp = sTemp + "├";
                }
                dr["ClassName"] = sTemp + _dt.Rows[i]["ClassName"];
                dr["fid"] = _dt.Rows[i]["fid"];
                dt.Rows.Add(dr);


            }
            return dt;


        }
        else
            return null;
    }


    protected void btnDel_Click(object sender, EventArgs e)
    {

        // Check boxes that share the name ID post their checked values as one comma-joined string,
        // for example "4,9,12". The field is null when nothing is checked.
        if (Request.Form["ID"] != null)
        {

            string str_ID = "";
            str_ID = Request.Form["ID"];
            ArrayList array = new ArrayList();
            string[] arr = str_ID.Split(new char[] { ',' });
            foreach (string ID in arr)
            {

                array.Add(ID);
            }
            for (int i = 0; i < array.Count; i++)
            {
                string s_result = "";
                string strSQL = "";
              
                // Convert.ToInt32 turns each part of the string into a number before it goes into
                // the SQL text. Each ID is deleted by its own statement.
                strSQL = "delete * from [NewsInfo] where ID=" + Convert.ToInt32(array[i]);
                if (!sm.DataMag(strSQL, ref s_result))
                {

                    // A failed delete writes an alert, and the loop carries on with the remaining
                    // IDs.
                    Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
                }
            }

            Get_Condition();
            // Reloading with 1 keeps the current page. The step-back in Get_Product deals with a
            // grid that now has fewer pages.
            Get_Product(1);
        }
        else
        {

            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (ddlClass_y.SelectedValue == "0")
        {
            Response.Write("<script>alert('请选择类别！');</script>");
            return;
        }

        if (Request.Form["ID"] != null)
        {

            string str_ID = "";
            str_ID = Request.Form["ID"];
            ArrayList array = new ArrayList();
            string[] arr = str_ID.Split(new char[] { ',' });
            foreach (string ID in arr)
            {

                array.Add(ID);
            }
            for (int i = 0; i < array.Count; i++)
            {
                string s_result = "";
                string strSQL = "";
               
                // Each checked row is moved to the chosen class by its own update. A failure is
                // reported, and the loop goes on.
                strSQL = "update [NewsInfo] set classid="+Convert.ToInt32(ddlClass_y.SelectedValue)+" where ID=" + Convert.ToInt32(array[i]);
                
                if (!sm.DataMag(strSQL, ref s_result))
                {

                    Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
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
    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
        Get_Condition();
        // A search passes 0, so both the grid and the pager go back to the first page.
        Get_Product(0);
    }
}
