/*
 * Lists NewsInfo rows a page at a time through the Page1 pager. On first load Get_Class binds the
 * NewsClass rows whose fid is 11 and sets the heading, BindCount stores the total in
 * Page1.RecordCount, then Get_News binds the current page; the count must come first because
 * Get_News reads RecordCount and PageCount for its label. With an "id" query value the list is
 * limited to that one class; otherwise GetClassID builds a where clause covering class 11 and
 * every class nested under it. Page changes rebind only the news list.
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



public partial class Cause : System.Web.UI.Page
{
	private manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    
    /// <summary>
    /// Counts the same rows Get_News lists so the pager knows how many pages there are;
    /// Get_ListCount returns -1 on failure.
    /// </summary>
    private void BindCount()//查询数量
    {
        string sqlStr;
        string errinfo = "";
        // Request.QueryString ignores key case, so checking "ID" and parsing "id" read the same
        // value.
        if (Request.QueryString["ID"] != null)//按类别显示
        {
            sqlStr="select Count(*) as RowCount from [NewsInfo] where classid="+int.Parse(Request.QueryString["id"]);
        }
        else
        {
			sqlStr = "select Count(*) as RowCount from [NewsInfo]" + GetClassID();
        }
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
    
   	//栏目==========================================================
    protected void Get_Class()
    {
        string errinfo = "";
        string sqlStr;
        sqlStr = "select  * from [NewsClass] where fid=11 order by id";
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds!=null)
        {
            DataTable dt=ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
            //显示栏目
            if (Request.QueryString["id"] != null)//按栏目显示
            {
                // Heading shows the selected class's classname, fetched from NewsClass by its id.
                classname.Text = sm.Get_Title("classname", "NewsClass", int.Parse(Request.QueryString["id"]));
            }
            else
            {
                // Without an id the heading reads as all information.
                classname.Text = "所有信息";
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }
    //信息----------------------------------------------------------
    protected void Get_News()
    {
        string errinfo="";
		string sqlStr="";
		if (Request.QueryString["ID"] != null)//按栏目显示
        {
        sqlStr = "select  * from [NewsInfo] where classid="+int.Parse(Request.QueryString["id"])+" order by updatetime desc";
        }
        else
        {
        sqlStr = "select  * from [NewsInfo]" + GetClassID() + " order by updatetime desc";
        }
        //分页
        int startRow = Page1.PageSize * (Page1.CurrentPageIndex - 1);
        int selectCount = Page1.PageSize;
        DataTable dt = sm.Get_ListTable(startRow, selectCount, sqlStr, ref errinfo);
        if (dt != null)
        {
                rtNews.DataSource = dt;
                rtNews.DataBind();
                // An empty result shows a 0/0 page label rather than "page 1 of 0".
                if (Page1.RecordCount > 0)
                {
                    lblPage.Text = "共:" + Page1.RecordCount + "条信息" + " 第:" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
                }
                else
                {
                    lblPage.Text = "共0条信息" + " 第:0/0页";
                }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)//判断是否为首次加载页面
        {
            Get_Class();
            BindCount();
            Get_News();
        }
    }
   

	//显示新闻和行业动态
	protected string GetClassID()
    {
		int level=0;
		int left_v=0;
		int right_v=0;
		// Nested-set lookup: leftright fills class 11's left and right values, and every NewsClass
		// row strictly between them is a descendant. If class 11 spans 4 to 9 and holds classes 12
		// and 13, the result is " where classid=11 or classid=12 or classid=13". On query failure
		// it returns an empty string, so callers then count and list every NewsInfo row.
		sm.leftright(11, "NewsClass", ref level, ref left_v, ref right_v);
		string re_sql = " where classid=11";
		string errinfo = "";
        string sqlStr="select * from NewsClass where left_value > "+ left_v +"  and right_value < " + right_v;
		DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
		if (ds!=null)
        {
			DataTable dt=ds.Tables["tempTable"];
			int rowCount=dt.Rows.Count;
			for(int i=0;i<rowCount;i++)
			{
				re_sql = re_sql + " or classid=" + Convert.ToInt32(dt.Rows[i]["id"].ToString());
			}
			return re_sql;
		}
		else
		{
			return "";
		}
	}
	
	/// <summary>
	/// Stores the new page index first so Get_News computes its startRow from it.
	/// </summary>
	protected void Page1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;//新页码
        //绑定
        Get_News();
    }
}
