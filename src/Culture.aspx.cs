/*
 * Shows a picture list and two separately paged news lists, class 7 through Page1 and class 8
 * through Page2, each with its own count, bind and page-change method. On first load pictures are
 * always bound; id 7 fills only the first list and shows its panel, any other id fills only the
 * second, and no id fills both. Each count method must run before its bind method because the bind
 * writes the total from RecordCount. GetClassID builds a bracketed filter for class 6 and its
 * nested classes that appends to an existing where clause.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Wuqi.Webdiyer;

public partial class Culture : System.Web.UI.Page
{
    /// <summary>
    /// Shared data helper; null or -1 results mean failure with the message in errinfo.
    /// </summary>
    protected manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();

    /// <summary>
    /// Sets Page1's total from class 7 rows; on -1 the total is left unchanged and an alert is
    /// shown.
    /// </summary>
    private void BindCountN()//查询数量
    {
        string errinfo = "";
        string sqlStr = "select Count(*) as RowCount from [NewsInfo] where classid=7";
        int rowCount = sm.Get_ListCount(sqlStr, ref errinfo);
        if (rowCount != -1)
        {
            Page1.RecordCount = rowCount;
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "');", true);
        }
    }

    /// <summary>
    /// Same count for class 8, kept on Page2 so the two pagers never share a total.
    /// </summary>
    private void BindCountW()//查询数量
    {
        string errinfo = "";
        string sqlStr = "select Count(*) as RowCount from [NewsInfo] where classid=8";
        int rowCount = sm.Get_ListCount(sqlStr, ref errinfo);
        if (rowCount != -1)
        {
            Page2.RecordCount = rowCount;
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "');", true);
        }
    }

    //信息----------------------------------------------------------
    protected void Get_NBnews()
    {
        string errinfo = "";
        string sqlStr = "select * from [NewsInfo] where classid=7 order by updatetime desc";
        //分页
        int startRow = Page1.PageSize * (Page1.CurrentPageIndex - 1);
        int selectCount = Page1.PageSize;
        DataTable dt = sm.Get_ListTable(startRow, selectCount, sqlStr, ref errinfo);
        if (dt != null)
        {
            rtNB.DataSource = dt;
            rtNB.DataBind();
            if (Page1.RecordCount > 0)
            {
                lblPage1.Text = "共:" + Page1.RecordCount + "条信息";
            }
            else
            {
                lblPage1.Text = "共0条信息";
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }

    //图片----------------------------------------------------------
    protected void Get_Pic()
    {
        string errinfo = "";
        // Class 3 pictures, newest first, bound in full without paging.
        string sqlStr = "select * from [PicInfo] where classid=3 order by updatetime desc";
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            rtPic.DataSource = dt;
            rtPic.DataBind();
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }

    //信息----------------------------------------------------------
    protected void Get_WBnews()
    {
        string errinfo = "";
        string sqlStr = "select * from [NewsInfo] where classid=8 order by updatetime desc";
        //分页
        int startRow = Page2.PageSize * (Page2.CurrentPageIndex - 1);
        int selectCount = Page2.PageSize;
        DataTable dt = sm.Get_ListTable(startRow, selectCount, sqlStr, ref errinfo);
        if (dt != null)
        {
            rtWB.DataSource = dt;
            rtWB.DataBind();
            if (Page2.RecordCount > 0)
            {
                lblPage2.Text = "共:" + Page2.RecordCount + "条信息";
            }
            else
            {
                lblPage2.Text = "共0条信息";
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }

    protected string GetClassID()
    {
        int level = 0;
        int left_v = 0;
        int right_v = 0;
        // Starts from " and (classid=6", adds " or classid=n" for each class strictly between
        // class 6's left and right values, then closes the bracket; classes 9 and 10 nested under
        // 6 give " and (classid=6 or classid=9 or classid=10)". Returns an empty string if the
        // query fails.
        sm.leftright(6, "NewsClass", ref level, ref left_v, ref right_v);
        string re_sql = " and (classid=6";
        string errinfo = "";
        string sqlStr = "select * from NewsClass where left_value > " + left_v + "  and right_value < " + right_v;
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowCount = dt.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                re_sql = re_sql + " or classid=" + Convert.ToInt32(dt.Rows[i]["id"].ToString());
            }
            return re_sql + ")";
        }
        else
        {
            return "";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)//判断是否为首次加载页面
        {
            Get_Pic();
            if (Request.QueryString["id"] != null)
            {
                // Compared as text: only "7" selects the first list; any other value, numeric or
                // not, selects the second.
                if (Request.QueryString["id"] == "7")
                {
                    // Page size is set before counting and binding so startRow and the page count
                    // use 18.
                    Page1.PageSize = 18;
                    BindCountN();
                    Get_NBnews();
                    // Only the chosen list's panel stays visible.
                    UpdatePanel1.Visible = true;
                    UpdatePanel2.Visible = false;
                }
                else
                {
                    Page2.PageSize = 18;
                    BindCountW();
                    Get_WBnews();
                    UpdatePanel1.Visible = false;
                    UpdatePanel2.Visible = true;
                }
            }
            else
            {
                // Without an id both lists load with the pagers' existing page sizes and both
                // panels keep their markup visibility.
                BindCountN();
                Get_NBnews();
                BindCountW();
                Get_WBnews();
            }
        }
    }

    /// <summary>
    /// Each pager handler rebinds only its own list, leaving the other one as it was.
    /// </summary>
    protected void Page1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;//新页码
        Get_NBnews();
    }

    protected void Page2_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page2.CurrentPageIndex = e.NewPageIndex;//新页码
        Get_WBnews();
    }
}
