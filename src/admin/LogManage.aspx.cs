/*
 * Shows the Log table newest first in a paged grid and lets the viewer delete selected entries or
 * all of them. Access is gated only by Session["AdminLog"], which the password button sets and the
 * logout button clears; Page_Load switches the islogin and nologin areas from it. Deletes go
 * through the local DelMag, and each action redirects back to LogManage.aspx so the list reloads
 * from page one.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using manage.SystemDAL;
using System.Data.OleDb;

public partial class admin_LogManage : System.Web.UI.Page
{
    DBCN db = new DBCN();
    sysmag sm = new sysmag();
    protected basecontrol bc = new basecontrol();

    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            // Request.Form["ID"] holds the values of every checked ID field joined by commas, for
            // example "4,9,12". Each piece goes through Convert.ToInt32, which throws on a
            // non-numeric piece.
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int n = 0; n < arrlist.Count; n++)
            {
                string str_Err = "", strSql = "";
                strSql = "delete * from [Log] where ID=" + Convert.ToInt32(arrlist[n]);
                DelMag(strSql, out str_Err);
            }
            Response.Redirect("LogManage.aspx");
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string str_Err = "", strSql = "";
        strSql = "delete * from [Log]";
        DelMag(strSql, out str_Err);
        Response.Redirect("LogManage.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // The entered password is passed through sm.pwd and compared with a fixed literal. A match
        // stores a non-null marker, which is the only thing Page_Load checks.
        if (sm.pwd(PassWord.Text) == "LOG_PASSWORD_HASH_PLACEHOLDER")
        {
            Session["AdminLog"] = "aa";
            Response.Redirect("LogManage.aspx");
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('密码错误')", true);
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Session["AdminLog"] = null;
        Response.Redirect("LogManage.aspx");
    }
    #region 解决重复删除出现的问题
    /// <summary>
    /// 解决重复删除出现的问题(不带参数)
    /// </summary>
    protected bool DelMag(string str_Sql, out string str_Err)
    {
        // Opens its own connection from db.Get_Conn, runs the statement and closes the connection
        // in finally. Any exception sets the result to false and leaves the message in str_Err
        // with single quotes removed, so it can sit inside a JavaScript alert string. The callers
        // here ignore both outputs.
        Boolean State = true;
        OleDbConnection conn = new OleDbConnection();
        str_Err = "";
        conn = db.Get_Conn(ref str_Err);
        OleDbCommand cmd = new OleDbCommand(str_Sql, conn);
        try
        {
            conn.Open();
            cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            State = false;
            str_Err = ex.Message.Replace("'", "");
        }
        finally
        {
            conn.Close();
        }
        return State;
    }
    #endregion
    protected void dgHr_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        int id = Convert.ToInt32(dgHr.DataKeys[e.Item.ItemIndex].ToString());

    }
    private void Get_Hr(int page)
    {
        string str_Err = "";
        string strSql = "select * from [Log] order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int dtcount = dt.Rows.Count;
            // Page1 is 1-based and the grid is 0-based. Page 0 resets both to the first page; any
            // other value keeps the indexes set by Page1_PageChanged.
            Page1.RecordCount = dtcount;
            if (page == 0)
            {
                dgHr.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // The grid's PageCount still reflects its previous binding; when it exceeds the
            // pager's count for the new total, the grid steps back a page. For example, with 10
            // rows a page, 21 rows shrinking to 20 drops the pager to 2 pages while the grid says
            // 3, so index 2 becomes 1.
            if (dgHr.PageCount > Page1.PageCount && dgHr.CurrentPageIndex != 0)
            {
                dgHr.CurrentPageIndex -= 1;
            }
            dgHr.DataSource = dt;
            dgHr.DataBind();
            if (dtcount > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" +
                Page1.PageCount + "页";

            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminLog"] != null)
        {
            if (!IsPostBack)
            {
                Get_Hr(0);

                islogin.Visible = true;
                nologin.Visible = false;
            }
        }
        else
        {
            islogin.Visible = false;
            nologin.Visible = true;
            Button3.Visible = false;
        }
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        dgHr.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Hr(1);
    }
}
