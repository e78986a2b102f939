/*
 * Lists pictures for admins. Page_Load admits a session only if it holds AdminName and its Power
 * passes sm.isPower("0", ...); otherwise it writes a script that sends the parent frame to
 * Login.aspx and ends the response. On the first load it fills ddlClass_y with the indented class
 * tree and binds the joined PicInfo and PicClass rows to dgMenu through Get_Product. The delete
 * and move-to-class buttons act on each id in the posted ID list, then rebind while keeping the
 * current page. Get_Product and Page1_PageChanged keep the Page1 pager and the dgMenu grid on
 * matching pages.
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
using System.Data.SqlClient;

public partial class admin_Pic_Manage : System.Web.UI.Page
{
    /// <summary>
    /// Used to delete a picture's image file after its row is removed.
    /// </summary>
    protected basecontrol bc = new basecontrol();
    sysmag sm = new sysmag();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // A false result from isPower is handled the same way as having no login.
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

    protected void dgMenu_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys at the clicked row's ItemIndex gives that row's ID. Only the "Up" command is
        // acted on, and it opens the edit page for that ID.
        int iCommandID = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            Response.Redirect("Pic_Up.aspx?ID=" + iCommandID);
        }
    }

    public void Get_Condition()
    {
    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        // When several inputs named ID are posted, ASP.NET joins their values with commas, for
        // example "3,7,12", and the loop below splits them apart again.
        if (Request.Form["ID"] != null)
        {
            string strErr = "";
            string str_ID = "";
            str_ID = Request.Form["ID"];
            ArrayList IDList = new ArrayList();
            foreach (string idString in str_ID.Split(','))
            {
                IDList.Add(idString);
            }

            for (int j = 0; j < IDList.Count; j++)
            {
                string sqlstr = "";
                // The row is read before it is deleted so that its pic_url is still known
                // afterwards; ids with no matching row are passed over without a message.
                sqlstr = "select * from [PicInfo] where ID=" + Convert.ToInt32(IDList[j]);
                DataSet ds = sm.Get_Table(sqlstr, ref strErr);
                if (ds != null)
                {
                    DataTable dtDelDisplay = ds.Tables["tempTable"];
                    if (dtDelDisplay.Rows.Count > 0)
                    {
                        sqlstr = "delete * from [PicInfo] where ID=" + Convert.ToInt32(IDList[j]);

                        if (sm.DataMag(sqlstr, ref strErr))
                        {
                            // The image under ../SYImg is removed only after the row delete
                            // succeeds, so a failed delete leaves the file in place.
                            bc.DelDoubleFile(Server.MapPath("../SYImg"), dtDelDisplay.Rows[0]["pic_url"].ToString(), ref strErr);
                        }
                        else
                        {
                            // A failure is written out for that id only; the loop goes on with the
                            // remaining ids.
                            Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
                        }
                    }
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
                }
            }
            Get_Condition();
            // Passing 1 keeps the current page instead of jumping back to the first one.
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
        // with no class chosen is refused.
        if (ddlClass_y.SelectedValue == "0")
        {
            Response.Write("<script>alert('请选择类别！');</script>");
            return;
        }
        if (Request.Form["ID"] != null)
        {
            string strErr = "";
            string str_ID = "";
            str_ID = Request.Form["ID"];
            ArrayList IDList = new ArrayList();
            foreach (string idString in str_ID.Split(','))
            {
                IDList.Add(idString);
            }

            for (int j = 0; j < IDList.Count; j++)
            {
                string sqlstr = "";
                // Every selected id gets the same classid. Convert.ToInt32 makes a non-numeric id
                // throw instead of entering the SQL text.
                sqlstr = "update [PicInfo] set classid=" + Convert.ToInt32(ddlClass_y.SelectedValue) + " where ID=" + Convert.ToInt32(IDList[j]);
                if (!sm.DataMag(sqlstr, ref strErr))
                {
                    Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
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

    protected void Page1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // The pager index is stored as given and the grid gets one less; for example, NewPageIndex
        // 3 sets grid page 2.
        Page1.CurrentPageIndex = e.NewPageIndex;
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Product(1);
    }

    private DataSet Get_ProductSort()
    {
        string strErr = "";
        // Only classes with id above 1 are listed, and ordering by left_value then id sets the
        // order in which the tree is drawn.
        string sqlstr = "select * from [PicClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sqlstr, ref strErr);

        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            return null;
        }
    }

    /// <summary>
    /// Builds a table of ID, ClassName and fid in which each name is prefixed by its depth so that
    /// a flat drop-down shows the hierarchy.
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

            DataTable dtSort = ds.Tables["tempTable"];
            int dtCount = dtSort.Rows.Count;

            for (int i = 0; i < dtCount; i++)
            {
                DataRow dr = dt.NewRow();

                dr["ID"] = dtSort.Rows[i]["ID"];

                string classsign = "";
                for (int j = 1; j < Convert.ToInt32(dtSort.Rows[i]["level"].ToString()); j++)
                {
                    classsign = classsign + "　";
                }
                if (Convert.ToInt32(dtSort.Rows[i]["level"].ToString()) > 1)
                {
                    classsign = classsign + "├";
                }

                dr["ClassName"] = classsign + dtSort.Rows[i]["ClassName"];
                dr["fid"] = dtSort.Rows[i]["fid"];

                dt.Rows.Add(dr);
            }

            return dt;
        }
        else
            return null;
    }

    private void Get_ProductSortShow()
    {
        // The placeholder is added before the classes, so it stays the only item when the class
        // query fails.
        ddlClass_y.Items.Add(new ListItem("请选择类别", "0"));

        DataTable dt = Get_ProductSortTree();

        if (dt == null) return;

        int dtCount = dt.Rows.Count;
        for (int i = 0; i < dtCount; i++)
        {
            string className = dt.Rows[i]["ClassName"].ToString();
            string classID = dt.Rows[i]["ID"].ToString();

            ListItem li = new ListItem(className, classID);
            ddlClass_y.Items.Add(li);
        }
    }

    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
        Get_Condition();
        Get_Product(0);
    }

    private void Get_Product(int page)
    {
        string strErr = "";
        string sqlstr = "";

        // lblWhere.Text is appended directly after the join as the filter; when it is empty, every
        // picture is listed, ordered by updatetime and then id.
        sqlstr = "SELECT PicInfo.*, PicClass.classname FROM PicInfo INNER JOIN PicClass ON PicInfo.classid = PicClass.id" + lblWhere.Text + " order by updatetime,PicInfo.id";

        DataSet ds = sm.Get_Table(sqlstr, ref strErr);

        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int number = dt.Rows.Count;

            // The pager works out its page count from RecordCount, which is the total number of
            // joined rows.
            Page1.RecordCount = number;
            // Page 0, used on first load and on search, resets both controls to the start; page 1
            // keeps the current position.
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }

            // dgMenu.PageCount still holds the value from the previous bind. If it is higher than
            // the pager's new count, rows were removed, so the grid steps back one page. For
            // example, with 10 rows per page, deleting the single row on page 2 of 11 rows moves
            // the grid from index 1 to 0.
            if (dgMenu.PageCount > Page1.PageCount)
            {
                if (dgMenu.CurrentPageIndex != 0)
                {
                    dgMenu.CurrentPageIndex = dgMenu.CurrentPageIndex - 1;
                }
            }

            dgMenu.DataSource = dt;
            dgMenu.DataBind();

            if (number > 0)
            {
                // Shows the total record count followed by the current page over the page count.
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
}
