/*
 * Shows a customer detail page. On the first request it binds the six newest rows of the Kehu
 * table to the rtClass control, then loads the row whose id is in the query string into the page
 * controls and into picurl for the markup. Both queries go through sm.Get_Table, which returns
 * null on failure and leaves its message in strErr; that message is then shown in an alert. A
 * missing id, or one that matches no row, shows an alert and sends the browser back one page.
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

public partial class ComDetail : System.Web.UI.Page
{
    private sysmag sm = new sysmag();

    /// <summary>
    /// Filled from k_picurl by Get_ComInfo; it stays null when no row is loaded.
    /// </summary>
    protected string picurl;

    protected void Get_Class()
    {
        string strErr = "";
        string sqlstr = "";

        // Ordering by id descending and taking the top 6 gives the highest ids first; for example,
        // ids 1 to 20 yield 20, 19, 18, 17, 16 and 15.
        sqlstr = "select top 6 * from [Kehu] order by id desc";

        DataSet ds = sm.Get_Table(sqlstr, ref strErr);

        if (ds != null)
        {
            // The code reads the result table by the name "tempTable" from the DataSet that
            // Get_Table returns.
            DataTable dt = ds.Tables["tempTable"];

            rtClass.DataSource = dt;
            rtClass.DataBind();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_ComInfo()
    {
        if (Request.QueryString["id"] != null)
        {
            string strErr = "";
            // int.Parse runs before the text is joined, so an id such as "abc" throws a
            // FormatException instead of reaching the SQL string.
            string sqlstr = "select  * from [Kehu] where id=" + int.Parse(Request.QueryString["id"]);

            DataSet ds = sm.Get_Table(sqlstr, ref strErr);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                // The return stops the code from reading Rows[0] of an empty table after the alert
                // is queued.
                if (dt.Rows.Count == 0)
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                    return;
                }

                k_content.Text = dt.Rows[0]["k_content"].ToString();//内容
                k_title.Text = dt.Rows[0]["k_title"].ToString();//客户名称
                k_url.Text = dt.Rows[0]["k_url"].ToString();//客户网址
                k_fanwei.Text = dt.Rows[0]["k_fanwei"].ToString();//客户所属行业
                k_address.Text = dt.Rows[0]["k_address"].ToString();//客户地址
                picurl = dt.Rows[0]["k_picurl"].ToString();//图片
            }
            else
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('" + strErr + "')", true);
            }
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both loads run only on the first request, so a postback does not query the database
        // again.
        if (!IsPostBack)
        {
            Get_Class();
            Get_ComInfo();
        }
    }
}
