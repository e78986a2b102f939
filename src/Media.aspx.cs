/*
 * Lists the news rows of class 13 in the repeater rtNews, newest first by updatetime, one pager
 * page at a time. BindCount runs before Get_News on the first load, so the pager knows the total
 * before the label is built. Page changes only rebuild the list.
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

public partial class Media : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            BindCount();
            Get_News();
        }

    }
    private void BindCount()
    {

        string s_result = "";
        string strSQL = "select Count(*) as RowCount from [NewsInfo] where classid=13";
        
        // A return of -1 is treated as failure, and s_result then holds the message that the alert
        // shows.
        int rowCount = sm.Get_ListCount(strSQL, ref s_result);
        if (rowCount != -1)
        {

            Page1.RecordCount = rowCount;

        }
        else
        {

            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + s_result + "');", true);

        }

    }
    protected void Get_News()
    {
        string s_Result = "";
        string s_strSqllist = "";

        s_strSqllist = "select  * from [NewsInfo] where classid=13 order by updatetime desc";
        
        // The pager index starts at 1, so with PageSize 10 and page 3 the offset is 10 × 2 = 20.
        int startRow = Page1.PageSize * (Page1.CurrentPageIndex - 1);
        int pageSize = Page1.PageSize;
        DataTable dt_list = sm.Get_ListTable(startRow, pageSize, s_strSqllist, ref s_Result);
        if (dt_list != null)
        {

            rtNews.DataSource = dt_list;
            rtNews.DataBind();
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

            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + s_Result + "')", true);
        }
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // The new index has to be stored before Get_News runs, because Get_News computes its
        // offset from it.
        Page1.CurrentPageIndex = e.NewPageIndex;
        

        Get_News();
    }
}
