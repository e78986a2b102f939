/*
 * Admin page that lists Message rows in a DataGrid driven by the Page1 pager. It filters rows by
 * reply state and deletes or sets is_check on the rows whose IDs are posted in the form field ID.
 * Page_Load lets the page through only if the session has an AdminName and a Power string
 * containing "0"; otherwise it sends the parent window to Login.aspx and ends the response. The
 * filter text is kept in lblWhere, so it survives postbacks and Get_Message appends it to every
 * query. After a successful change, each action writes a script that reloads Message.aspx.
 */
using System;
using System.Data;
using manage.SystemDAL;

public partial class manage_Message1:System.Web.UI.Page
{
    /// <summary>
    /// Every query on this page goes through this instance, and it opens and closes its connection
    /// inside each call.
    /// </summary>
    sysmag sm = new sysmag();
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // isPower is a substring test, so any Power value containing the character 0, such as
            // "103", passes.
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                // The client-side confirm returns false when cancelled, which stops the delete
                // postback.
                btnDel.Attributes.Add("onclick", "if( !confirm('是否确认删除?') ){ return false; }");
                if (!IsPostBack)
                {
                    Get_Message(0);
                    // On the first load only btnCheck is offered; rbtnMessage_SelectedIndexChanged
                    // switches the two buttons after that.
                    btnUncheck.Visible = false;
                }
            }
            else
            {
                Response.Write(@"<script>window.parent.location.href='Login.aspx';</script>");
                Response.End();
            }
        }
        else
        {
            Response.Write(@"<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
        }

    }
  
    /// <summary>
    /// The whole filtered table is loaded and bound, and the DataGrid pages it itself from
    /// CurrentPageIndex. A page value of 0 resets the grid and the pager to the start, which the
    /// first load and filter changes need; any other value keeps the indices that Page1_PageChanged
    /// has already set.
    /// </summary>
    protected void Get_Message(int page)
    {

        string err_msg = "";
        // lblWhere.Text is either empty or begins with " where", which gives, for example, "select
        // * from [Message] where remessage<>'' order by InputDate desc".
        string str_sql = "select * from [Message]" + lblWhere.Text + " order by InputDate desc";
        DataSet ds = sm.Get_Table(str_sql, ref err_msg);

        if (ds != null)
        {

            DataTable mydt = ds.Tables["tempTable"];
            int total_Count = mydt.Rows.Count;
            
            //当是初始打开页面或查询时，给分页控件重新赋值
            Page1.RecordCount = total_Count;
            if (page == 0)
            {
                dgMessage.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            //如果删除了最后一页的所有记录，则把当前页进行自减1
            if (dgMessage.PageCount > Page1.PageCount && dgMessage.CurrentPageIndex != 0)
            {
                dgMessage.CurrentPageIndex = dgMessage.CurrentPageIndex - 1;
               
            }

            dgMessage.DataSource = mydt;
            dgMessage.DataBind();
            // The pager's current index is shown as is; with RecordCount 25, CurrentPageIndex 2
            // and PageCount 3 the label reads 共有：25条记录，第：2/3页.
            if(total_Count>0)
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            else
            lblPage.Text = "共有0条记录，第：0/0页";
        }
        else
        {
            // The error text from Get_Table has its single quotes removed, so it fits inside the
            // alert string.
            Response.Write(@"<script language=javascript>alert('" + err_msg + "')</script>");
        }

        
    }
    /// <summary>
    /// The form field ID carries the checked values joined by commas, one per same-named checkbox.
    /// Each value is deleted with its own statement. A non-numeric value makes Convert.ToInt32
    /// throw, which ends the loop and leaves earlier deletions in place.
    /// </summary>
    protected void btnDel_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            int i;

            for (i = 0; i < arrlist.Count; i++)
            {
                string err_msg = "";

                string str_sql = "";
                // DataMag takes the fourth space-separated word as the table name for its log,
                // which is [Message] in this "delete * from" form.
                str_sql = "delete * from [Message] where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(str_sql, ref err_msg))
                {
                    // The reload script is written once for each successful row, so several IDs
                    // write it several times.
                    Response.Write(@"<script language=javascript>location.href('Message.aspx')</script>");
                }
                else
                {
                    Response.Write(@"<script langugae=javascript>alert('" + err_msg + "')</script>");
                }
            }
        }
        else{
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void dgMessage_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        // DataKeys is indexed by the item's position on the current grid page and yields the
        // clicked row's key.
        int id = Convert.ToInt32(dgMessage.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "Up")
        {
            Response.Redirect("Message_Up.aspx?ID=" + id);
        }
        if (e.CommandName == "Lock")
        {
            string err_msg = "";

            // Jet stores true as -1 and false as 0, so -(is_check+1) toggles the flag: -(-1+1)=0
            // and -(0+1)=-1.
            string str_sql = "update [Message] set is_check=-(is_check+1) where ID=" + id;
            if (sm.DataMag(str_sql, ref err_msg))
            {

                Response.Write(@"<script language=javascript>location.href('Message.aspx')</script>");
            }
            else
            {
                Response.Write(@"<script langugae=javascript>alert('" + err_msg + "')</script>");
            }
        }
    }
   
    protected void btnCheck_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            int i;

            for (i = 0; i < arrlist.Count; i++)
            {
                string err_msg = "";

                string str_sql = "";
                // DataMag logs update statements under their second word, which here is [Message].
                str_sql = "update [Message] set is_check=true where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(str_sql, ref err_msg))
                {
                    Response.Write(@"<script language=javascript>location.href('Message.aspx')</script>");
                }
                else
                {
                    Response.Write(@"<script langugae=javascript>alert('" + err_msg + "')</script>");
                }
            }
        }
        else{
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    protected void btnUncheck_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            string ids = "";
            ids = Request.Form["ID"];
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
            foreach (string ss in ids.Split(','))
            {
                arrlist.Add(ss);
            }
            int i;

            for (i = 0; i < arrlist.Count; i++)
            {
                string err_msg = "";

                string str_sql = "";
                str_sql = "update [Message] set is_check=false where ID=" + Convert.ToInt32(arrlist[i]);
                if (sm.DataMag(str_sql, ref err_msg))
                {
                    Response.Write(@"<script language=javascript>location.href('Message.aspx')</script>");
                }
                else
                {
                    Response.Write(@"<script langugae=javascript>alert('" + err_msg + "')</script>");
                }
            }
        }
        else{
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        
        }
    }
    /// <summary>
    /// The pager counts pages from 1 and the grid from 0, so NewPageIndex 3 selects grid index 2.
    /// Passing 1 to Get_Message keeps both indices.
    /// </summary>
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        dgMessage.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Message(1);
    }
    /// <summary>
    /// Value 0 lists unreplied rows (remessage empty or null) and value 1 lists replied rows. Value
    /// 2 and any other value list all rows. Get_Message(0) then returns to the first page.
    /// </summary>
    protected void rbtnMessage_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strWhere="";

        if (rbtnMessage.SelectedValue == "0")
        {
            strWhere = " where remessage='' or remessage is null";
            btnCheck.Visible = true;
            btnUncheck.Visible = false;
        }
        if (rbtnMessage.SelectedValue == "1")
        {
            strWhere = " where remessage<>''";
            btnCheck.Visible = false;
            btnUncheck.Visible = true;
        }
        if (rbtnMessage.SelectedValue == "2")
        {
            strWhere = "";
            btnCheck.Visible = true;
            btnUncheck.Visible = false;
        }
        lblWhere.Text = strWhere;
        Get_Message(0);
    }
}
