/*
 * Manages a tree of picture categories stored as nested sets in PicClass, where a row's left_value
 * and right_value enclose the values of all its descendants. Page_Load checks the session, then
 * shows the tree in a paged grid, and grid commands open the add panel, open the rename panel, or
 * delete a subtree. Adding opens a gap two wide at the parent's right_value and inserts the new
 * leaf into it. Deleting removes the subtree's PicInfo rows, then its PicClass rows, then closes
 * the gap. Every listing reads rows ordered by left_value so each category follows its parent, and
 * successful changes reload the page by script.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class admin_Pic_Class : System.Web.UI.Page
{
    /// <summary>
    /// Inserts the new category as the last child of the parent chosen in ddlClass. Example: for a
    /// parent with left 2 and right 5, every value from 5 up moves by two, so the parent's right
    /// becomes 7 and the new row takes left 5, right 6, at the parent's level plus one.
    /// </summary>
    protected void btnAdd_Click(object sender, System.EventArgs e)
    {
        int fatherlevel = 0, bleft = 0, bright = 0;
        int fatherid = Convert.ToInt32(ddlClass.SelectedValue);        
        sm.leftright(fatherid, "PicClass", ref fatherlevel, ref bleft, ref bright);
        string err = "";
        // Both shifts use >= bright so the parent's own right_value moves too, widening it to
        // contain the new leaf.
        string strsql = "update PicClass set left_value=left_value+2 where left_value>=" + bright;
        bool left = sm.DataMag(strsql, ref err);
        strsql = "update PicClass set right_value=right_value+2 where right_value>=" + bright;
        bool right = sm.DataMag(strsql, ref err);
        // The insert runs only when both shifts report success; otherwise nothing is written to
        // the response.
        if (left && right)
        {
            // Single quotes in the name are doubled for the SQL literal, and the database adds one
            // to the parent's level and to bright.
            strsql = "insert into PicClass(fid,classname,[level],left_value,right_value) values(" + fatherid + ",'" + this.txtClassnameAdd.Text.Replace("'", "''") + "'," + fatherlevel + "+1," + bright + "," + bright + "+1)";
            if (sm.DataMag(strsql, ref err))
            {
                Response.Write("<script>location.href='Pic_Class.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('" + err + "');</script>");
            }
        }
    }
    /// <summary>
    /// Opens the add panel from the toolbar and hides the rename panel; the list is cleared before
    /// refilling so items are not appended twice.
    /// </summary>
    protected void btnAdd1_Click(object sender, EventArgs e)
    {
        this.pnClassadd.Visible = true;
        this.pnClassNameUp.Visible = false;
        this.ddlClass.Items.Clear();
        Get_ProductSortShow();
    }
    protected void btnCan_Click(object sender, EventArgs e)
    {
        this.pnClassadd.Visible = false;
    }
    /// <summary>
    /// Renames only: left_value, right_value and level stay untouched, so the tree shape is
    /// unchanged. The id comes from lblID, which the Up command sets.
    /// </summary>
    protected void btnUp_Click(object sender, EventArgs e)
    {
        string err = "";
        string strsql = "update PicClass set ClassName='" + this.txtClassNameUp.Text.Replace("'", "''") + "' where ID=" + Convert.ToInt32(this.lblID.Text);
        if (sm.DataMag(strsql, ref err))
        {
            Response.Write("<script>location.href='Pic_Class.aspx'</script>");
        }
        else
        {
            Response.Write("<script>alert('" + err + "');</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        this.pnClassNameUp.Visible = false;
    }

    /// <summary>
    /// Deletes the PicInfo rows of every category whose left and right lie within the given bounds,
    /// that is the category and all its descendants. It has to run before those PicClass rows are
    /// removed, since it finds the class ids through them.
    /// </summary>
    private void Del_ID(int left_value, int right_value)
    {
        string err = "";

        string strsql = "select * from PicClass where left_value >= " + left_value + " and right_value <= " + right_value;
        DataSet ds = sm.Get_Table(strsql, ref err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int i = dt.Rows.Count;
            for (int n = 0; n < i; n++)
            {
                strsql = "delete * from PicInfo where ClassID=" + Convert.ToInt32(dt.Rows[n]["id"].ToString());
                sm.DataMag(strsql, ref err);
            }
        }
    }
    protected void dgNewsclass_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // The clicked row's key from DataKeys is the category id used by all three commands.
        int rowid = Convert.ToInt32(dgNewsclass.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Add")
        {
            this.pnClassadd.Visible = true;
            this.pnClassNameUp.Visible = false;
            this.ddlClass.Items.Clear();
            Get_ProductSortShow();
            //指定父级菜单的选项
            ListItem selectValue = this.ddlClass.Items.FindByValue(rowid.ToString());
            this.ddlClass.SelectedIndex = this.ddlClass.Items.IndexOf(selectValue);
        }
        if (e.CommandName == "Up")
        {
            this.pnClassadd.Visible = false;
            this.pnClassNameUp.Visible = true;
            this.lblID.Text = rowid.ToString();
            Get_ShowUp();
        }
        if (e.CommandName == "Del")
        {
            int level = 0;
            int bleft = 0;
            int bright = 0;
            int change;
            sm.leftright(rowid, "PicClass", ref level, ref bleft, ref bright);
            Del_ID(bleft, bright);
            // change is the width of the removed subtree: bleft 3 and bright 8 span six values, so
            // every left or right above 8 drops by 6 and the numbering stays contiguous.
            change = bright - bleft + 1;
            string err = "";
            string strsql = "delete * from PicClass where left_value >= " + bleft + " and right_value <= " + bright;
            if (sm.DataMag(strsql, ref err))
            {
                 // Only values beyond bright move; ancestors keep their left_value, but their
                 // right_value is greater than bright and shrinks by the same width.
                 strsql = "update PicClass set left_value=left_value-" + change + " where left_value > " + bright;
                bool left = sm.DataMag(strsql, ref err);
                strsql = "update PicClass set right_value=right_value-" + change + " where right_value > " + bright;
                bool right = sm.DataMag(strsql, ref err);
                if (left && right)
                {
                    Response.Write("<script>alert('成功删除该类别！');location.href='Pic_Class.aspx';</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('" + err + "')</script>");
            }
        }
    }
    //显示所有分类数据
    private DataSet Get_ProductSort()
    {
        string err = "";
        // id > 1 leaves out row 1, which the parent list offers separately as its fixed first
        // entry with value "1". Ordering by left_value places each category directly after its
        // ancestors.
        string strsql = "select * from [PicClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(strsql, ref err);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + err + "')</script>");
            return null;
        }
    }
    //取得所有分类名称显示于DropDownList
    private void Get_ProductSortShow()
    {
        // This entry is added before the tree rows, so selecting it makes row 1 the parent of the
        // new category.
        this.ddlClass.Items.Add(new ListItem("顶级类别", "1"));
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;
        int count = dt.Rows.Count;
        for (int i = 0; i < count; i++)
        {
            string text = dt.Rows[i]["ClassName"].ToString();
            string value = dt.Rows[i]["id"].ToString();
            ListItem li = new ListItem(text, value);
            this.ddlClass.Items.Add(li);
        }
    }
    //按分类树显示
    private DataTable Get_ProductSortTree()
    {
        DataTable productsorttree = new DataTable();
        DataSet ds = this.Get_ProductSort();
        if (ds != null)
        {
            productsorttree.Columns.Add(new DataColumn("ID", typeof(string)));
            productsorttree.Columns.Add(new DataColumn("ClassName", typeof(string)));
            productsorttree.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable dt = ds.Tables["tempTable"];
            int i = dt.Rows.Count;

            
            for (int n = 0; n < i; n++)
            {
                DataRow dr = productsorttree.NewRow();
                dr["ID"] = dt.Rows[n]["ID"];//分类编号
                string sTemp = "";
                // Indents by level minus one full-width spaces and marks nested rows with a branch
                // glyph: a level 3 row gets two spaces and the glyph, while a level 1 row gets
                // neither.
                for (int k = 1; k < Convert.ToInt32(dt.Rows[n]["level"].ToString()); k++)
                {
                    sTemp = sTemp + "　";
                }
                if (Convert.ToInt32(dt.Rows[n]["level"].ToString()) > 1)
                {
                    sTemp = sTemp + "├";
                }
                dr["ClassName"] = sTemp + dt.Rows[n]["ClassName"];
                dr["fid"] = dt.Rows[n]["fid"];//父级编号
                productsorttree.Rows.Add(dr);
            }
            return productsorttree;
        }
        else
            return null;
    }
    /// <summary>
    /// A page value of 0 resets both the grid and the pager to the first page; any other value
    /// keeps the index that Page1_PageChanged set.
    /// </summary>
    private void Get_Show(int page)
    {
        DataTable dt = this.Get_ProductSortTree();
        if (dt == null) return;
        int totalcount = dt.Rows.Count;
        Page1.RecordCount = totalcount;
        if (page == 0)
        {
            this.dgNewsclass.CurrentPageIndex = 0;
            Page1.CurrentPageIndex = 0;          
        }
        // Steps the grid back one page when it reports more pages than the pager, unless it is
        // already on the first page.
        if (dgNewsclass.PageCount > Page1.PageCount && dgNewsclass.CurrentPageIndex != 0)
        {
            dgNewsclass.CurrentPageIndex = dgNewsclass.CurrentPageIndex - 1;
        }
        this.dgNewsclass.DataSource = dt;
        this.dgNewsclass.DataBind();
        int rows = this.dgNewsclass.Items.Count;
        // Each bound row's delete link gets a client confirm, so cancelling the dialog stops the
        // postback.
        for (int i = 0; i < rows; i++)
        {
            LinkButton lbtndel = (LinkButton)this.dgNewsclass.Items[i].FindControl("lbtnDel");
            lbtndel.Attributes.Add("onClick", "return confirm('将连同该类别和子类中的所有信息删除，你确认要删除吗？');");
        }
    }
    /// <summary>
    /// Prefills the rename box with the current name of the category in lblID; if no row matches,
    /// the box is left as it is.
    /// </summary>
    private void Get_ShowUp()
    {
        string err = "";
        string strsql = "select * from [PicClass] where ID=" + Convert.ToInt32(this.lblID.Text);
        DataSet ds = sm.Get_Table(strsql, ref err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                this.txtClassNameUp.Text = dt.Rows[0]["ClassName"].ToString();
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + err + "')</script>");
        }
    }
    manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    /// <summary>
    /// 加载信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // A request without AdminName in the session, or one that fails the power check with "0",
        // sends the parent frame to Login.aspx and ends the response.
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                // The panels are hidden and the grid is bound only on the first request; postbacks
                // keep the grid's earlier state.
                if (!IsPostBack)
                {
                    Get_Show(0);
                    this.pnClassadd.Visible = false;
                    this.pnClassNameUp.Visible = false;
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
        // The grid's page index is one less than the pager's, and Get_Show(1) keeps that index
        // rather than resetting it.
        dgNewsclass.CurrentPageIndex = e.NewPageIndex - 1;//这里是重点！
        Get_Show(1);
    }
}
