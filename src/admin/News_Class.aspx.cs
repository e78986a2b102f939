/*
 * Administers the news category tree, stored as a nested set where each NewsClass row holds level,
 * left_value and right_value. The page lists categories indented by level in a paged grid. Grid
 * commands open an add panel with the parent preselected, open a rename panel, or delete a whole
 * subtree together with its news. Adding and deleting renumber the left and right values of the
 * other rows, so each subtree keeps a contiguous range. Page_Load admits only sessions holding
 * power 0 or 3, and successful changes reload this page.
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
using Wuqi.Webdiyer;

public partial class admin_News_Class : System.Web.UI.Page
{
    basecontrol bc = new basecontrol();
    sysmag sm = new sysmag();
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        int lfValue = 0;
        int rg = 0;
        int level = 0;
        // The dropdown value is the parent's ID, and the top-level entry has value 1.
        int CTID = Convert.ToInt32(ddlClass.SelectedValue);
        // The updates below treat rg as the parent's right value and level as its depth.
        sm.leftright(CTID, "NewsClass", ref level, ref lfValue, ref rg);
        string Err = "";
        // Opens a gap of two at the parent's right edge. Example: a parent at 1..4 keeps left 1
        // and its right becomes 6, and a row at 5..6 moves to 7..8, leaving 4 and 5 free for the
        // new last child.
        string sql = "update NewsClass set left_value=left_value+2 where left_value>=" + rg;

        bool left = sm.DataMag(sql, ref Err);
        sql = "update NewsClass set right_value=right_value+2 where right_value>=" + rg;

        bool right = sm.DataMag(sql, ref Err);

        // If either shift fails, nothing is inserted and no message is written.
        if (left && right)
        {
            // The new child takes the freed slots rg and rg+1, one level below its parent. Quotes
            // in the name are doubled so the text stays one SQL string literal.
            sql = "insert into NewsClass(fid,classname,[level],left_value,right_value) values(" + CTID + ",'" + txtClassnameAdd.Text.Replace("'", "''") + "'," + level + "+1," + rg + "," + rg + "+1)";
            if (sm.DataMag(sql, ref Err))
            {
                Response.Write("<script>location.href='News_Class.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('" + Err + "');</script>");
            }
        }
    }
    protected void btnAdd1_Click(object sender, EventArgs e)
    {
        pnClassadd.Visible = true;
        pnClassNameUp.Visible = false;
        ddlClass.Items.Clear();
        Get_ProductSortShow();
    }
    protected void btnCan_Click(object sender, EventArgs e)
    {
        pnClassadd.Visible = false;
    }
    protected void btnUp_Click(object sender, EventArgs e)
    {
        string Err = "";
        // lblID holds the ID saved when the Up command opened this panel.
        string sql = "update NewsClass set ClassName='" + txtClassNameUp.Text.Replace("'", "''") + "' where ID=" + Convert.ToInt32(lblID.Text);
        if (sm.DataMag(sql, ref Err))
        {
            Response.Write("<script>location.href='News_Class.aspx'</script>");
        }
        else
        {
            Response.Write("<script>alert('" + Err + "');</script>");
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        pnClassNameUp.Visible = false;
    }
    /// <summary>
    /// Deletes the news of every category whose range lies within left_value..right_value, meaning
    /// the category itself and all its descendants. It must run before the category rows are
    /// deleted, because it finds the categories through them.
    /// </summary>
    private void Del_ID(int left_value, int right_value)
    {
        string Err = "";
        string sql = "select * from NewsClass where left_value >= " + left_value + " and right_value <= " + right_value;
        DataSet ds = sm.Get_Table(sql, ref Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int i = dt.Rows.Count;
            for (int j = 0; j < i; j++)
            {
                sql = "delete * from NewsInfo where ClassID=" + Convert.ToInt32(dt.Rows[j]["id"].ToString());
                sm.DataMag(sql, ref Err);
            }
        }
    }
    protected void dgNewsclass_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        // DataKeys gives the ID of the clicked row.
        int ID = Convert.ToInt32(dgNewsclass.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Add")
        {
            pnClassadd.Visible = true;
            pnClassNameUp.Visible = false;
            ddlClass.Items.Clear();
            Get_ProductSortShow();
            ListItem ItemTemp = ddlClass.Items.FindByValue(ID.ToString());
            // Preselects the clicked row as parent. If that row is absent from the list, IndexOf
            // returns -1 and no item is selected.
            this.ddlClass.SelectedIndex = ddlClass.Items.IndexOf(ItemTemp);
        }
        if (e.CommandName == "Up")
        {
            pnClassadd.Visible = false;
            pnClassNameUp.Visible = true;
            lblID.Text = ID.ToString();
            Get_ShowUp();
        }
        if (e.CommandName == "Del")
        {
            int fvalue = 0;
            int rvalue = 0;
            int level = 0;
            int zsCount = 0;

            sm.leftright(ID, "NewsClass", ref level, ref fvalue, ref rvalue);
            Del_ID(fvalue, rvalue);
            // This is the width of the removed range. Example: a subtree at 4..9 holds three
            // categories and has width 6, so every left or right value above 9 drops by 6 and the
            // numbering stays without gaps.
            zsCount = (rvalue - fvalue + 1);

            string Err = "";
            string sql = "delete * from NewsClass where left_value >= " + fvalue + " and right_value <= " + rvalue;
            if (sm.DataMag(sql, ref Err))
            {
                sql = "update NewsClass set left_value=left_value-" + zsCount + " where left_value > " + rvalue;
                bool left = sm.DataMag(sql, ref Err);
                sql = "update NewsClass set right_value=right_value-" + zsCount + " where right_value > " + rvalue;
                bool right = sm.DataMag(sql, ref Err);
                // If a shift fails, no message is written.
                if (left && right)
                {
                    Response.Write("<script>alert('成功删除该类别！');location.href='News_Class.aspx';</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('" + Err + "')</script>");
            }
        }
    }
    /// <summary>
    /// 取得新闻类别的数据集DataSet
    /// </summary>
    /// <returns>函数返回类别数据集</returns>
    private DataSet Get_ProductSort()
    {
        string Err = "";
        // Rows are read in left_value order, which places each category directly after its parent.
        // The id 1 row is left out because the add dropdown supplies its own top-level entry with
        // value 1.
        string strSql = "select * from [NewsClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(strSql, ref Err);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + Err + "')</script>");
            return null;
        }
    }


    /// <summary>
    /// 显示新闻分类列表
    /// </summary>
    private void Get_ProductSortShow()
    {
        // Listed first so new categories can be placed directly under the row with ID 1.
        ddlClass.Items.Add(new ListItem("顶级类别", "1"));
        DataTable dtTemp = Get_ProductSortTree();
        if (dtTemp == null) return;
        for (int i = dtTemp.Rows.Count, j = 0; j < i; j++)
        {
            String strName = dtTemp.Rows[j]["ClassName"].ToString();
            String strValue = dtTemp.Rows[j]["ID"].ToString();
            ListItem ItemTemp = new ListItem(strName, strValue);
            ddlClass.Items.Add(ItemTemp);
        }
    }
    /// <summary>
    /// 列树形列表内容
    /// </summary>
    /// <returns></returns>
    private DataTable Get_ProductSortTree()
    {

        DataTable dt = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));

            DataTable dtTemp = ds.Tables["tempTable"];
            for (int i = dtTemp.Rows.Count, j = 0; j < i; j++)
            {
                DataRow dr = dt.NewRow();
                dr["ID"] = dtTemp.Rows[j]["ID"];
                String sTemp = "";
                // Indents by level. Level L gets L-1 full-width spaces, plus a branch mark when L
                // is above 1. Example: level 3 gets two spaces then the mark, and level 1 gets
                // nothing.
                for (int k = 1; k < Convert.ToInt32(dtTemp.Rows[j]["level"].ToString()); k++)
                {
                    sTemp = sTemp + "　";
                }
                if (Convert.ToInt32(dtTemp.Rows[j]["level"].ToString()) > 1)
                {
                    sTemp = sTemp + "├";
                }
                dr["ClassName"] = sTemp + dtTemp.Rows[j]["ClassName"];
                dr["fid"] = dtTemp.Rows[j]["fid"];
                dt.Rows.Add(dr);
            }
            return dt;
        }
        else
            return null;
    }
    /// <summary>
    /// A page value of 0 resets both the grid and the pager to their first page. Any other value
    /// keeps the indexes set by Page1_PageChanged.
    /// </summary>
    private void Get_Show(int page)
    {
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;
        int dtCount = dt.Rows.Count;
        this.Page1.RecordCount = dtCount;
        if (page == 0)
        {
            this.dgNewsclass.CurrentPageIndex = 0;
            this.Page1.CurrentPageIndex = 0;
        }
        // When the grid counts more pages than the pager, the grid index steps back one unless it
        // is already on the first page.
        if (dgNewsclass.PageCount > Page1.PageCount)
        {
            if (dgNewsclass.CurrentPageIndex != 0)
            {
                this.dgNewsclass.CurrentPageIndex--;
            }
        }
        this.dgNewsclass.DataSource = dt;
        this.dgNewsclass.DataBind();
        int DGItemCount = dgNewsclass.Items.Count;
        // Each delete link gets a browser confirm, and returning false from it cancels the
        // postback.
        for (int i = 0; i < DGItemCount; i++)
        {
            LinkButton lbtn = (LinkButton)dgNewsclass.Items[i].FindControl("lbtnDel");
            lbtn.Attributes.Add("onClick", "return confirm('将连同该类别和子类中的所有信息删除，你确认要删除吗？');");
        }
    }

    private void Get_ShowUp()
    {
        string Err = "";
        string sql = "select * from [NewsClass] where ID=" + Convert.ToInt32(lblID.Text);
        DataSet ds = sm.Get_Table(sql, ref Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // An unknown ID leaves the text box unchanged.
            if (dt.Rows.Count > 0)
            {
                txtClassNameUp.Text = dt.Rows[0]["ClassName"].ToString();
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + Err + "')</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a session name, or with neither power 0 nor 3, the parent frame is sent to
        // Login.aspx and Response.End stops the page.
        if (Session["AdminName"] != null)
            if (sm.isPower("0", Session["Power"].ToString()) || (sm.isPower("3", Session["Power"].ToString())))
            {
                if (!this.IsPostBack)
                {
                    Get_Show(0);
                    // Both panels start hidden. The grid commands and the add button reveal them.
                    pnClassadd.Visible = false;
                    pnClassNameUp.Visible = false;
                }
            }
            else
                { Response.Write("<script>window.parent.location.href='Login.aspx';</script>"); Response.End(); }
        else
            { Response.Write("<script>window.parent.location.href='Login.aspx';</script>"); Response.End(); }


    }
    protected void Page1_PageChanged(object src, PageChangedEventArgs e)
    {
        this.Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager index starts at one while the grid index starts at zero, hence the minus one.
        this.dgNewsclass.CurrentPageIndex = e.NewPageIndex - 1;
        this.Get_Show(1);
    }
}
