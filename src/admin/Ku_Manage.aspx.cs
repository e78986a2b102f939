/*
 * Lists the customer case rows from the Kehu table for admins whose session power passes check "0"
 * or "2", and lets them search by title, page through the rows, open one for editing and delete
 * checked rows. Get_Condition stores a WHERE clause in lblWhere.Text, and Get_Product appends that
 * text to its query, so Get_Condition must run first whenever the search should change.
 * Get_Product selects every matching row and leaves paging to the DataGrid and the Page1 pager,
 * which it keeps in step. A delete first reads each checked row for its picture path, deletes the
 * row, then removes the picture, and finally reloads the grid.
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
using Wuqi.Webdiyer;

public partial class admin_Ku_Manage : System.Web.UI.Page
{
    /// <summary>
    /// Page code-behind for managing customer case entries (Kehu). Deleting an entry also removes
    /// its picture files.
    /// </summary>
    protected manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a login the outer frame is sent to Login.aspx and Response.End stops the
        // request, so none of the handlers run.
        if (Session["AdminName"] != null)
        {
            // Session["Power"] must be set whenever AdminName is, because ToString is called on it
            // directly; any other power code gets the same redirect as a missing login.
            if (sm.isPower("0", Session["Power"].ToString())||sm.isPower("2", Session["Power"].ToString()))
            {
                // Postbacks skip this, so the grid is rebuilt only by the event handlers.
                if (!IsPostBack)
                {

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
    /// <summary>
    /// Always starts with "id&gt;0" so that extra conditions can be added with "and". Single quotes
    /// in the search title are doubled so they are stored in the SQL string as literal quotes.
    /// </summary>
    public void Get_Condition()
    {
        string strWhere = " where id>0";
        if (txtTitle.Text != "")
        {
           
            // For example, a search for O'Brien gives " where id>0 and k_title like '%O''Brien%'".
            strWhere = strWhere + " and k_title like '%" + txtTitle.Text.Replace("'", "''") + "%'";
        }

        // Label text is kept in view state, so paging reuses the last search even if txtTitle has
        // been edited since.
        lblWhere.Text = strWhere;
    }
    private void Get_Product(int page)
    {
        string s_Result = "";
        // Rows are listed newest first, unlike the news list.
        string sql = "select * from [Kehu]" + lblWhere.Text+" order by updatetime desc";
        
        DataSet ds = sm.Get_Table(sql, ref s_Result);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int count = dt.Rows.Count;

            Page1.RecordCount = count;
            // A page of 0 means a fresh search and resets both grid and pager to the first page;
            // any other value keeps the current page.
            if (page == 0)
            {
                dgProduct.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // If the grid reports more pages than the pager, the grid steps back one page instead
            // of keeping an index the pager cannot reach.
            if (dgProduct.PageCount > Page1.PageCount)
            {
                if (dgProduct.CurrentPageIndex != 0)
                {
                    dgProduct.CurrentPageIndex = dgProduct.CurrentPageIndex - 1;
                }
            }
            dgProduct.DataSource = dt;
            dgProduct.DataBind();
            if (count > 0)
            {
                // Page1.CurrentPageIndex counts from 1, so the label reads, for example, 2/5 on
                // the second of five pages.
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
    protected void dgProduct_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page, so this yields the Kehu
        // id of the clicked row.
        int ID = Convert.ToInt32(dgProduct.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {

            Response.Redirect("Ku_Up.aspx?ID=" + ID);
        }
    }


    protected void Page1_PageChanged(object src, PageChangedEventArgs e)
    {

        Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager counts from 1 and the grid from 0, so pager page 3 becomes grid index 2.
        dgProduct.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Product(1);
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {

        if (Request.Form["ID"] != null)
        {

            string str_ID = "";
            str_ID = Request.Form["ID"];
            ArrayList array = new ArrayList();
            // The checked boxes arrive joined by commas, for example "4,9,12", and each id is
            // handled with its own statements.
            string[] arr = str_ID.Split(new char[] { ',' });
            foreach (string ID in arr)
            {

                array.Add(ID);
            }
            for (int i = 0; i < array.Count; i++)
            {
                string s_result = "";
                string strSQL = "";

                // The row is read before deleting it, because k_picurl is needed to remove the
                // picture under ComImg.
                strSQL = "select * from [Kehu] where ID=" + Convert.ToInt32(array[i]);
                DataSet ds = sm.Get_Table(strSQL, ref s_result);
                if (ds != null)
                {

                    DataTable dt = ds.Tables["tempTable"];
                    // An id with no matching row is skipped without any message.
                    if (dt.Rows.Count > 0)
                    {
                        string delurl=dt.Rows[0]["k_picurl"].ToString();

                        

                        strSQL = "delete * from [Kehu] where ID=" + Convert.ToInt32(array[i]);
                        // The picture goes only once the row is gone; a failed delete alerts.
                        if (sm.DataMag(strSQL, ref s_result))
                        {
                            //删除图片
                            bc.DelDoubleFile(Server.MapPath("../ComImg"), delurl, ref s_result);
                        }
                        else
                        {
                            Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
                        }
                    }
                }
                else
                {

                    Response.Write("<script langugae=javascript>alert('" + s_result + "')</script>");
                }
            }

            // The search is rebuilt from the current text box, and passing 1 keeps the current
            // page after the deletes.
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
        Get_Product(0);
    }
}
