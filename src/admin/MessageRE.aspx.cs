/*
 * Manages replies stored in reMessage for one message, given by the ID query value, for admins
 * whose Power passes isPower for "0". The WHERE clause is kept in the lblWhere label so it
 * survives postbacks. Page_Load seeds it with the message filter, rbtnMessage_SelectedIndexChanged
 * adds a check-state condition, and Get_Message appends it to the query on every rebind of the
 * paged grid. Bulk buttons mark checked rows as checked or unchecked, or delete them, and row
 * commands open edit pages or toggle a flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using manage.SystemDAL;
using System.Data.SqlClient;

public partial class manage_MessageRE : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    // Convert.ToInt32 returns 0 for a missing ID, so without one the grid filters
                    // on m_id=0.
                    lblWhere.Text = " where m_id=" + Convert.ToInt32(Request.QueryString["ID"]);
                    Get_Message(0);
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
    protected void dgMessage_ItemCommand(object source, DataGridCommandEventArgs e)
    {

        // The row's key comes from DataKeys by its item index. Response.Redirect ends the request,
        // so a redirecting command does not reach the later checks.
        int k_id = Convert.ToInt32(dgMessage.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {

            Response.Redirect("Message_Up.aspx?ID=" + k_id);
        }
        if (e.CommandName == "Lock")
        {
            string strErr = "";
            // Where true is stored as -1 and false as 0, -(is_check+1) flips the flag: -(-1+1)=0
            // and -(0+1)=-1.
            string sql = "update [Message] set is_check=-(is_check+1) where ID=" + k_id;
            if (sm.DataMag(sql, ref strErr))
            { Get_Message(0); }
            else
            { Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>"); }
        }
        if (e.CommandName == "Manage")
        {
            Response.Redirect("MessageRE.aspx?id=" + k_id);
        }
    }

    protected void Get_Message(int page)
    {
        string strErr = "";
        string sql = "select * from [reMessage]" + lblWhere.Text + " order by re_time desc";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int rowsnum = dt.Rows.Count;
            Page1.RecordCount = rowsnum;
            if (page == 0)
            {
                dgMessage.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // The grid's PageCount is from the previous bind, so when the rows now fill fewer
            // pager pages the grid moves back one page instead of pointing past the end.
            if (dgMessage.PageCount > Page1.PageCount && dgMessage.CurrentPageIndex != 0)
            {
                dgMessage.CurrentPageIndex -= 1;
            }

            dgMessage.DataSource = dt;
            dgMessage.DataBind();
            if (rowsnum > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }

    }
    protected void Page1_PageChanged(Object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        dgMessage.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Message(1);
    }

    protected void rbtnMessage_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilding from the base filter each time keeps conditions from piling up across
        // selections.
        lblWhere.Text = " where m_id=" + Convert.ToInt32(Request.QueryString["ID"]);
        string judge = "";
        // Value 0 shows unchecked replies with the Check button, and 1 shows checked ones with the
        // Uncheck button. Value 2 shows all replies with the Check button. Any other value leaves
        // the buttons as they were and applies no check filter.
        if (rbtnMessage.SelectedValue == "0")
        {
            judge = " and is_check=false";
            btnCheck.Visible = true;
            btnUncheck.Visible = false;
        }
        if (rbtnMessage.SelectedValue == "1")
        {
            judge = " and is_check=true";
            btnCheck.Visible = false;
            btnUncheck.Visible = true;
        }
        if (rbtnMessage.SelectedValue == "2")
        {
            judge = "";
            btnCheck.Visible = true;
            btnUncheck.Visible = false;
        }
        lblWhere.Text = lblWhere.Text + judge;
        // Passing 0 returns the grid to the first page, since the filtered set may have fewer
        // pages.
        Get_Message(0);
    }
    protected void btnCheck_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            // Checkboxes sharing the name ID arrive as one comma-separated value, e.g. 4,7,9, and
            // each ID is updated by its own statement. Convert.ToInt32 throws on a non-numeric
            // entry.
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int i = 0; i < arrlist.Count; i++)
            {
                string strErr = "";
                string sql = "";
                sql = "update [reMessage] set is_check=true where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(sql, ref strErr))
                {
                    // The grid is rebound and reset to the first page after each successful
                    // update. A failed update alerts and the loop moves on to the next ID.
                    Get_Message(0);
                }
                else
                { Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>"); }

            }
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void btnUncheck_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int i = 0; i < arrlist.Count; i++)
            {
                string strErr = "";
                string sql = "";
                sql = "update [reMessage] set is_check=false where ID=" + Convert.ToInt32(arrlist[i]);
                if (!sm.DataMag(sql, ref strErr))
                { Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>"); }
            }
            // Unlike the Check and Delete handlers, this one rebinds once after all updates, still
            // resetting to the first page.
            Get_Message(0);
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            ArrayList arrlist = new ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            for (int i = 0; i < arrlist.Count; i++)
            {
                string strErr = "";
                string sql = "";
                // Each checked reply is deleted by its own statement, with a rebind to the first
                // page after each success.
                sql = "delete * from [reMessage] where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(sql, ref strErr))
                {
                    Get_Message(0);
                }
                else
                { Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>"); }
            }
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
}
