/*
 * Lists HrDemand postings newest first, in pages driven by the Page1 pager. BindCount must set
 * Page1.RecordCount before Get_HrDemand runs, because the label and the pager's page count depend
 * on it. A page change only refetches the page slice and does not reload the count.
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

public partial class HrDemand : System.Web.UI.Page
{
    sysmag sm = new sysmag();

    private void BindCount()//获取记录总数
    {
        string strverify = "";
        string sqlstring = "select Count(*) as RowCount from HrDemand";
        int RowCount = sm.Get_ListCount(sqlstring, ref strverify);
        // The result is checked against -1 as the failure value, and the message then arrives in
        // strverify.
        if (RowCount != -1)
        {
            Page1.RecordCount = RowCount;
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "');history.go(-1)", true);
        }

    }
    protected void Get_HrDemand()
    {
        string strverify = "";
        string strsql = "select * from HrDemand order by HrDate desc";
        // The pager index is 1-based here, so rows skipped = PageSize × (page − 1): with PageSize
        // 10 on page 3, startcount is 20 and 10 rows are requested.
        int startcount = Page1.PageSize * (Page1.CurrentPageIndex - 1);
        int pagecount = Page1.PageSize;
        DataTable dt = sm.Get_ListTable(startcount, pagecount, strsql, ref strverify);
        if (dt != null)
        {
            dlHr.DataSource = dt;
            dlHr.DataBind();
            // With no records the label shows 0/0 instead of the pager's own index.
            if (Page1.RecordCount > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条信息，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条信息，第：0/0页";
            }
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strverify + "');history.go(-1)", true);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindCount();
            Get_HrDemand();
        }
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // The index is set before fetching because Get_HrDemand reads it to compute the offset.
        Page1.CurrentPageIndex = e.NewPageIndex;
        Get_HrDemand();
    }
}
