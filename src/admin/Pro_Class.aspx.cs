/*
 * Maintains the ProClass category tree, stored as nested sets: each class holds a left_value and
 * right_value, and its descendants sit strictly between them. Page_Load shows the indented tree in
 * a paged grid. Row commands open a panel to add a child under the clicked class or to rename it,
 * or delete it together with all descendants and their ProInfo rows. Adding and deleting shift the
 * edge values of the classes to the right, so the ranges stay nested. The row with id 1 is offered
 * as "顶级类别" in the parent list but never shown in the grid.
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


public partial class admin_Pro_Class : System.Web.UI.Page
{

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // level, L_left and L_right are passed by ref to sm.leftright and then used as the chosen
        // parent's level and edges.
        int level = 0, L_right = 0, L_left = 0;
        int Classid = Convert.ToInt32(ddlClass.SelectedValue);
        sm.leftright(Classid, "ProClass", ref level, ref L_left, ref L_right);
        string strErr = "";
        // This opens a gap of two at the parent's right edge. With a parent at 2..5, every value
        // from 5 upward grows by 2, the parent becomes 2..7, and 5 and 6 are free for the new
        // child.
        string sql = "update ProClass set left_value=left_value+2 where left_value>=" + L_right;
        bool left = sm.DataMag(sql, ref strErr);
        sql = "update ProClass set right_value=right_value+2 where right_value>=" + L_right;
        bool right = sm.DataMag(sql, ref strErr);
        // The insert runs only when both shifts report success; otherwise nothing is shown.
        if (left && right)
        {
            // level and "+1" are joined as text, so a parent at level 2 sends 2+1 for the database
            // to evaluate. The right value is built the same way.
            sql = "insert into ProClass(fid,classname,[level],left_value,right_value) values(" + Classid + ",'" + txtClassnameAdd.Text.Replace("'", "''") + "'," + level + "+1," + L_right + "," + L_right + "+1)";
            if (sm.DataMag(sql, ref strErr))
            {
                Response.Write("<script>location.href='Pro_Class.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('" + strErr + "');</script>");
            }
        }
    }
    protected void btnAdd1_Click(object sender, EventArgs e)
    {
        pnClassadd.Visible = true;
        pnClassNameUp.Visible = false;
        // Get_ProductSortShow appends items, so the list is cleared first to keep entries from
        // doubling on repeated clicks.
        ddlClass.Items.Clear();
        Get_ProductSortShow();
    }
    protected void btnCan_Click(object sender, EventArgs e)
    {
        pnClassadd.Visible = false;
    }
    protected void btnUp_Click(object sender, EventArgs e)
    {
        string strErr = "";
        // lblID carries the class chosen by the Up command across the postback.
        string sql = "update ProClass set ClassName='" + txtClassNameUp.Text.Replace("'", "''") + "' where ID=" + Convert.ToInt32(lblID.Text);
        if (sm.DataMag(sql, ref strErr))
        {
            Response.Write("<script>location.href='Pro_Class.aspx'</script>");
        }
        else
        {
            Response.Write("<script>alert('" + strErr + "');</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        pnClassNameUp.Visible = false;
    }

    /// <summary>
    /// Must run before the class rows are deleted, since it finds the classes to clear by the same
    /// range.
    /// </summary>
    private void Del_ID(int left_value, int right_value)
    {
        //取已知左右链值范围内的类别信息(即父子类表信息)
        string strErr = "";
        // The range left_value..right_value picks the class itself and every descendant.
        string sql = "select * from ProClass where left_value >= " + left_value + " and right_value <= " + right_value;
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowscount = dt.Rows.Count;//获取行数
            for (int i = 0; i < rowscount; i++)
            {
                sql = "delete * from ProInfo where ClassID=" + Convert.ToInt32(dt.Rows[i]["id"].ToString());
                // The result of each delete is not checked, so the loop goes on through every
                // class in the range.
                sm.DataMag(sql, ref strErr);
            }
        }
    }
    protected void dgNewsclass_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        //获取分类列表中DataGride中的选中的项目的ClassId的值
        int nClassId = Convert.ToInt32(dgNewsclass.DataKeys[e.Item.ItemIndex].ToString());

        if (e.CommandName == "Add")
        {
            pnClassadd.Visible = true;
            pnClassNameUp.Visible = false;
            ddlClass.Items.Clear();
            Get_ProductSortShow();
            // Preselects the clicked class as the parent. FindByValue gives null for an unknown
            // value, and IndexOf then gives -1, which leaves nothing selected.
            ListItem liClass = ddlClass.Items.FindByValue(nClassId.ToString());
            ddlClass.SelectedIndex = ddlClass.Items.IndexOf(liClass);
        }

        if (e.CommandName == "Up")
        {
            pnClassadd.Visible = false;
            pnClassNameUp.Visible = true;
            lblID.Text = nClassId.ToString();
            Get_ShowUp();
        }

        if (e.CommandName == "Del")
        {
            int Left_value = 0, Right_value = 0, level = 0;
            int value = 0;
            //根据主键ID查询获取其左右链值
            sm.leftright(nClassId, "ProClass", ref level, ref Left_value, ref Right_value);        
            Del_ID(Left_value, Right_value);
            // The width is the count of edge values in the subtree. A class at 4..9 has width 6.
            // After the range delete, values above 9 drop by 6, so a sibling at 10..11 moves to
            // 4..5 and the parent's right edge shrinks by 6.
            value = Right_value - Left_value + 1;
            string strErr = "";
            string sql = "delete * from ProClass where left_value >= " + Left_value + " and right_value <= " + Right_value;
            if (sm.DataMag(sql, ref strErr))
            {
                //左右链值差值更新，只在原左右链值范围外的左右链值需要进行相应更改。
                sql = "update ProClass set left_value=left_value-" + value + " where left_value > " + Right_value;
                bool left = sm.DataMag(sql, ref strErr);
                sql = "update ProClass set right_value=right_value-" + value + " where right_value > " + Right_value;
                bool right = sm.DataMag(sql, ref strErr);
                if (left && right)
                    Response.Write("<script>alert('成功删除该类别！');location.href='Pro_Class.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('" + strErr + "')</script>");
            }
        }
    }
    /// <summary>
    ///根据左右链信息，构建包括分类信息
    /// </summary>
    /// <returns></returns>
    private DataSet Get_ProductSort()
    {
        string errorinfo = "";
        string sql = "select * from [ProClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sql, ref errorinfo);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + errorinfo + "')</script>");
            return null;
        }
    }

    private void Get_ProductSortShow()
    {
        // The root, id 1, is added by hand because Get_ProductSort leaves it out. Choosing it puts
        // the new class directly under the root.
        ddlClass.Items.Add(new ListItem("顶级类别", "1"));
        DataTable dt = this.Get_ProductSortTree();
        if (dt == null) return;
        int rowscount = dt.Rows.Count;
        for (int i = 0; i < rowscount; i++)
        {
            string text = dt.Rows[i]["ClassName"].ToString();
            string value = dt.Rows[i]["ID"].ToString();
            ListItem li = new ListItem(text, value);
            ddlClass.Items.Add(li);
        }
    }

    /// <summary>
    /// Prefixes each name with level minus one full-width spaces and, above level 1, a ├ mark,
    /// keeping ID and fid as strings.
    /// </summary>
    private DataTable Get_ProductSortTree()
    {
        DataTable dt = new DataTable();
        DataSet ProSortCol = this.Get_ProductSort();//获得左右链值信息
        if (ProSortCol != null)
        {
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable ClassCol = ProSortCol.Tables["tempTable"];
            int count = ClassCol.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow newrow = dt.NewRow();
                newrow["ID"] = ClassCol.Rows[i]["ID"];
                string space = "";
                for (int j = 1; j < Convert.ToInt32(ClassCol.Rows[i]["level"].ToString()); j++)
                {
                    space = space + "　";
                }
                if (Convert.ToInt32(ClassCol.Rows[i]["level"].ToString()) > 1)
                {
                    space = space + "├";
                }
                newrow["ClassName"] = space + ClassCol.Rows[i]["ClassName"];
                newrow["fid"] = ClassCol.Rows[i]["fid"];
                dt.Rows.Add(newrow);
            }
            return dt;
        }
        return null;
    }
    private void Get_Show(int page)
    {
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;
        int rowscount = dt.Rows.Count;
        Page1.RecordCount = rowscount;
        // Page 0 means first load and resets both indexes. Other calls keep the indexes set by
        // Page1_PageChanged.
        if (page == 0)
        {
            dgNewsclass.CurrentPageIndex = 0;
            Page1.CurrentPageIndex = 0;
        }
        //AspNetPager分页控件处理
        if (
         dgNewsclass.PageCount > Page1.PageCount && dgNewsclass.CurrentPageIndex != 0)
        {
            // Steps back one page when the previous binding had more pages than the new total
            // allows and the grid is not on its first page.
            dgNewsclass.CurrentPageIndex = dgNewsclass.CurrentPageIndex - 1;
        }
        this.dgNewsclass.DataSource = dt;
        this.dgNewsclass.DataBind();
        // Only rows on the current grid page exist as Items, so the confirm prompt is attached to
        // each visible delete link after every bind. The cast expects every item to hold an
        // lbtnDel.
        for (int i = dgNewsclass.Items.Count, j = 0; j < i; j++)
        {
            LinkButton tempButton = (LinkButton)dgNewsclass.Items[j].FindControl("lbtnDel");
            tempButton.Attributes.Add("onClick", "return confirm('将连同该类别和子类中的所有信息删除，你确认要删除吗？');");
        }
    }

    private void Get_ShowUp()
    {
        string strErr = "";
        string sql = "select * from [ProClass] where ID=" + Convert.ToInt32(lblID.Text);
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            //返回的记录大于0时显示
            if (dt.Rows.Count > 0)
            {
                txtClassNameUp.Text = dt.Rows[0]["ClassName"].ToString();                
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
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!this.IsPostBack)
                {
                    Get_Show(0);
                    // Both panels stay hidden until an Add or Up command, or the add button, shows
                    // one.
                    pnClassadd.Visible = false;
                    pnClassNameUp.Visible = false;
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
        // The pager counts pages from 1 and the grid from 0.
        dgNewsclass.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Show(1);
    }
    basecontrol bc = new basecontrol();
    sysmag sm = new sysmag();
}
