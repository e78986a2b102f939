/*
 * Lists approved messages, those with is_check true, newest first, one pager page at a time.
 * BindCount sets the pager's RecordCount from a count query, and Get_Case then fetches only the
 * current page's rows through Get_ListTable, using a start row and a page size. Both methods run
 * on every request, postbacks included, and run again after a page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using manage.SystemDAL;
public partial class MsgList : System.Web.UI.Page
{
    private sysmag sm = new sysmag();
    private void BindCount()
    {
        string msg = "";
        string strSql = "select Count(*) as [RowCount] from Message where is_check=true";
        int i = sm.Get_ListCount(strSql,ref msg);
        // A return value of -1 is treated as failure, and RecordCount keeps its previous value.
        if (i != -1)
        {
            Page1.RecordCount = i;
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "');", true);
        }
    }
    protected void Get_Case()
    {
        string msg = "";
        string strSql = "select * from Message where is_check=true order by inputdate desc" ;
        // CurrentPageIndex is 1-based here, so page 3 with a page size of 10 gives startRow 20.
        int startRow = this.Page1.PageSize * (this.Page1.CurrentPageIndex - 1);
        int pageSize = this.Page1.PageSize;
        DataTable dt = sm.Get_ListTable(startRow, pageSize, strSql, ref msg);
        if (dt!= null)  //查询成功
        {
            rtCase.DataSource = dt;
            rtCase.DataBind();
        }
        else            //查询失败
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + msg + "')", true);
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        BindCount();
        Get_Case();
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        BindCount();
        Get_Case();
    }
}
