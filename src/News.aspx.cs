/*
 * Shows NewsInfo items in two modes chosen by the ID query value. Without an ID, the first load
 * fills two blocks with the seven newest items of classes 9 and 10. With an ID, BindCount sets the
 * pager total and Get_News binds one page of that class. Get_Class binds the classes whose fid is
 * 2 and sets the heading in both modes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using manage.SystemDAL;
using Wuqi.Webdiyer;

public partial class News : System.Web.UI.Page
{
    private sysmag sm = new sysmag();
    /// <summary>
    /// On first load with an ID, is_show is "none" and is_list is empty; without an ID it is the
    /// reverse. Both stay null on postbacks.
    /// </summary>
    protected string is_show, is_list;

    protected void BindGS()
    {
        string msg = "";
        string strSql = "select top 7 * from [NewsInfo] where classid=9 order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtNB.DataSource = dt;
            rtNB.DataBind();
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }
    }
    protected void BindHY()
    {
        string msg = "";
        string strSql = "select top 7 * from [NewsInfo] where classid=10 order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtWB.DataSource = dt;
            rtWB.DataBind();
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }
    }


    protected void Get_Class()
    {
        string msg = "";
        string strSql = "select  * from [NewsClass] where fid=2 order by id";
        DataSet ds = sm.Get_Table(strSql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
            if (Request.QueryString["id"] != null)
            {
                // Request.QueryString ignores case, so "id" here is the same value that Page_Load
                // tests as "ID". int.Parse throws on a non-numeric value.
                classname.Text = sm.Get_Title("classname", "NewsClass", int.Parse(Request.QueryString["id"]));
            }
            else
            {
                classname.Text = "所有新闻";
            }

        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }

    }
    protected void Get_News()
    {
        string msg = "";
        string strSql = "";
        if (Request.QueryString["id"] != null)
        {
            strSql = "select  * from [NewsInfo] where classid=" + int.Parse(Request.QueryString["id"]) + " order by updatetime desc";
        }
        else
        {
            // Without an id, the where clause comes from GetClassID, so the list covers class 2
            // and its subclasses.
            strSql = "select  * from [NewsInfo]" + GetClassID() + " order by updatetime desc";
        }
        // CurrentPageIndex is 1-based, so page 2 with 20 rows per page starts at row 20.
        int startRow = Page1.PageSize * (Page1.CurrentPageIndex - 1);
        int pageSize = Page1.PageSize;
        DataTable dt = sm.Get_ListTable(startRow, pageSize, strSql, ref msg);
        if (dt != null)
        {
            rtNews.DataSource = dt;
            rtNews.DataBind();
            // Page changes do not call BindCount, so this label uses whatever total the pager
            // already holds.
            if (Page1.RecordCount > 0)
            {
                lblPage.Text = "共:" + Page1.RecordCount + "条信息 第:" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共0条信息 第:0/0页";
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }
    }

    //*************获取栏目的所有子栏目，以或条件进行查询***************//
    protected string GetClassID()
    {
        int left_value = 0, right_value = 0, level = 0;
        // left_value and right_value are passed by reference and then used as the bounds below;
        // level is not read afterwards.
        sm.leftright(2, "NewsClass", ref level, ref left_value, ref right_value);
        string value = " where classid=2";
        string msg = "";
        // The strict comparisons pick classes nested inside class 2's range but not class 2
        // itself, which is why value already starts with classid=2. For example, bounds 1 and 10
        // take a class with 3 and 4.
        string sql = "select * from NewsClass where left_value > " + left_value + "  and right_value < " + right_value;//获取所有子栏目
        DataSet ds = sm.Get_Table(sql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowsum = dt.Rows.Count;
            for (int i = 0; i < rowsum; i++)
            {
                // Each subclass adds one or term; subclasses 5 and 8 give " where classid=2 or
                // classid=5 or classid=8". With no subclasses, only classid=2 remains.
                value = value + " or classid=" + Convert.ToInt32(dt.Rows[i]["id"].ToString());
            }
            return value;
        }
        else
        {
            // An empty string leaves the callers' queries with no where clause, so they cover
            // every NewsInfo row.
            return "";
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["ID"] != null)
            {
                BindCount();
                Get_News();
                is_show = "none";
                is_list = "";
            }
            else
            {
                BindGS();
                BindHY();
                is_show = "";
                is_list = "none";
            }
            Get_Class();
        }
    }

    private void BindCount()
    {
        string msg;
        string strSql;
        if (Request.QueryString["ID"] != null)
        {
            // The count uses the same filter as Get_News, so the pager total matches the rows that
            // are listed.
            strSql = "select Count(*) as RowCount from [NewsInfo] where classid=" + int.Parse(Request.QueryString["id"]);
        }
        else
        {
            strSql = "select Count(*) as RowCount from [NewsInfo]" + GetClassID();
        }
        msg = "";
        int i = sm.Get_ListCount(strSql, ref msg);
        if (i != -1)
        {
            Page1.RecordCount = i;
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "');", true);
        }
    }

    protected void Page1_PageChanged(object src, PageChangedEventArgs e)
    {
        // The new index is set before Get_News runs so that startRow is computed for the requested
        // page.
        Page1.CurrentPageIndex = e.NewPageIndex;
        Get_News();
    }
}
