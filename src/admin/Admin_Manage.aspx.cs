/*
 * Manages admin accounts for users whose power passes the "0" check: it lists them in a paged
 * grid, adds an account after a duplicate-name check, loads one into the form for editing, updates
 * it, and deletes one or several. Passwords are stored as FormsAuthentication MD5 hashes, and the
 * checked power boxes are stored as one string with each value prefixed by "$". Edit mode is
 * carried by control visibility and the AdminID text: the Up command fills AdminID and shows
 * lbtnEdit, and lbtnAdd returns to add mode by redirecting to the page. Get_Admin reloads the
 * whole admin table and rebinds it whenever the grid changes.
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

using System.Data.SqlClient;
using System.Data.OleDb;

using manage.SystemDAL;


public partial class admin_Admin_Manage : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // Only power "0" is accepted here, so logged-in users without it are also sent to the
            // login page.
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    // Passing 0 starts both the grid and the pager on the first page. The
                    // edit-mode buttons and the tishi control start hidden.
                    Get_Admin(0);
                    lbtnAdd.Visible = false;
                    lbtnEdit.Visible = false;
                    tishi.Visible = false;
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
    private static string SqlStr(string s)
    {
        return s == null ? "" : s.Replace("'", "''");
    }
    /// <summary>
    /// A page value of 0 resets both indexes to the first page. Any other value keeps the indexes
    /// the caller already set; Page1_PageChanged sets both before calling with 1.
    /// </summary>
    protected void Get_Admin(int page)
    {
        string strErr = "";
        string strSql = "select * from admin ";

        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            
            DataTable dt = ds.Tables["tempTable"];
           
            int itemNum = dt.Rows.Count;
            
            // The pager is given the full row count, because the grid is bound to the whole table
            // and pages it itself.
            Page1.RecordCount = itemNum;
            if (page == 0)
            {
                dgAdmin.CurrentPageIndex = 0;
                Page1.CurrentPageIndex = 0;
            }
            // If the grid reports more pages than the pager and is not on its first page, it steps
            // back one page so its index does not point past the last page.
            if (dgAdmin.PageCount > Page1.PageCount && dgAdmin.CurrentPageIndex != 0)
                dgAdmin.CurrentPageIndex -= 1;
            dgAdmin.DataSource = dt;
            dgAdmin.DataBind();
            // With no rows, the label shows a fixed 0/0 text instead of reading the pager.
            if (itemNum > 0)
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            else
                lblPage.Text = "共有0条记录，第：0/0页";

            // 设置行线性事件
            int count = dgAdmin.Items.Count;
            // Each row's delete link gets a browser confirm. Answering no returns false and
            // cancels the postback.
            for (int i = 0; i < count; i++)
            {
                LinkButton lbtnDel = (LinkButton)dgAdmin.Items[i].FindControl("lbtnDel");
                lbtnDel.Attributes.Add("onClick", "return confirm('你确认要删除吗？');");
            }


        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }

    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string strPower = "";
        // Builds the power string, e.g. boxes 0 and 2 checked gives "$0$2"; none checked gives "".
        for (int i = 0; i < cblPower.Items.Count; i++)
        {
            if (cblPower.Items[i].Selected)
            {
                strPower = strPower + "$" + cblPower.Items[i].Value;
            }
        }
        string strErr = "";
        // Looks up the name first so that an existing user is reported instead of inserted twice.
        string str = "select * from admin where UserName='"+SqlStr(txtUsername.Text) +"'";
        DataSet ds = sm.Get_Table(str, ref strErr);
        if (ds == null)
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            return;
        }
        DataTable dt = ds.Tables["tempTable"];
        if (dt.Rows.Count > 0)
        {
            Response.Write("<script>alert('该用户已存在！！！');</script>");
        }
        else
        {
             string strpass = "";
            // The typed password is replaced by its MD5 hash string before it goes into the SQL.
            strpass = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword.Text, "md5");
            string strSql;
            strSql = "insert into Admin (UserName,[Password],[Power]) values ('" + SqlStr(txtUsername.Text) + "','" + strpass + "','" + SqlStr(strPower) + "')";
            if (sm.DataMag(strSql, ref strErr))
            {
                Response.Write("<script language=javascript>alert('添加成功！');location.href('Admin_Manage.aspx')</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            }
         }

    }
    protected void dgAdmin_ItemCommand(object source, DataGridCommandEventArgs e)
    {
        if (e.CommandName == "Del")
        {
            // DataKeys holds the id of each row on the current grid page, indexed by the row's
            // ItemIndex.
            int iID = Convert.ToInt32(dgAdmin.DataKeys[e.Item.ItemIndex].ToString());
            string strErr = "";
            string strSql = "delete * from admin where id=" + iID;
            if (sm.DataMag(strSql, ref strErr))
            {
                Response.Write("<script language=javascript>location.href('Admin_Manage.aspx')</script>");
            }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");
            }
        }
        // Switches to edit mode: hides btnAdd, shows lbtnEdit and lbtnAdd, keeps the row id in
        // AdminID, and fills the name and the power boxes from the stored row.
        if (e.CommandName == "Up")
        {
            btnAdd.Visible = false;
            lbtnEdit.Visible = true;
            lbtnAdd.Visible = true;
            AdminID.Text = dgAdmin.DataKeys[e.Item.ItemIndex].ToString();
            int iID = Convert.ToInt32(dgAdmin.DataKeys[e.Item.ItemIndex].ToString());
            string strPower = "";
            string strErr = "";
            string strSql = "select * from [Admin] where id=" + iID;
            DataSet ds = sm.Get_Table(strSql, ref strErr);
            if (ds != null)
            {
                DataTable dt = ds.Tables["tempTable"];
                txtUsername.Text = dt.Rows[0]["UserName"].ToString();          
               strPower=dt.Rows[0]["Power"].ToString();
            }
            // Clears every box first so powers from an earlier selection do not stay checked.
            for (int i = 0; i < cblPower.Items.Count; i++)
            {
                cblPower.Items[i].Selected = false;
            }
             string[] a;
            // Splitting "$0$2" on "$" gives "", "0" and "2". The leading empty entry is why the
            // match loop below starts at index 1.
            a = strPower.Split('$');    
            ArrayList arr=new ArrayList();  
            foreach  (string s in   a)
            {
                arr.Add(s);
            }
            for (int i = 0; i < cblPower.Items.Count; i++)
            {
                for (int j = 1; j < arr.Count; j++)
                {
                    if (Convert.ToString(arr[j]) == cblPower.Items[i].Value)
                    {
                       cblPower.Items[i].Selected = true;
                    }
                }
            }
        }
    }
    protected void lbtnEdit_Click(object sender, EventArgs e)
    {
        string strPower = "";
        for (int i = 0; i < cblPower.Items.Count; i++)
        {
            if (cblPower.Items[i].Selected)
            {
                strPower = strPower + "$" + cblPower.Items[i].Value;
            }
        }
        string strErr = "";
        string strSql = "";
        string strpass = "";
        // The password box is hashed as submitted, so every update also rewrites the stored hash;
        // an empty box stores the hash of an empty string.
        strpass = FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword.Text, "md5");
        // int.Parse throws unless AdminID holds the number set by the Up command.
        strSql = "update Admin set UserName='" + SqlStr(txtUsername.Text) + "',[Password]='" + strpass    + "',[Power]='" + SqlStr(strPower) + "' where id=" + int.Parse(AdminID.Text) ;

        if (sm.DataMag(strSql, ref strErr))
        {
            Response.Write("<script language=javascript>alert('修改成功！');location.href('Admin_Manage.aspx')</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }
    protected void lbtnAdd_Click(object sender, EventArgs e)
    {
        btnAdd.Visible = true;
        lbtnEdit.Visible = false;
        lbtnAdd.Visible = false;
        tishi.Visible = false;
        // Redirecting reloads the page as a fresh request, which goes through the first-load
        // branch of Page_Load.
        Response.Redirect("Admin_Manage.aspx");
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // The pager index is one-based and the DataGrid index is zero-based, hence the minus one;
        // Get_Admin(1) keeps both.
        Page1.CurrentPageIndex = e.NewPageIndex;
        dgAdmin.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Admin(1);
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        string strIndex;
        // Request.Form joins several values posted under the name ID with commas, e.g. "3,7"
        // deletes rows 3 and 7.
        if (Request.Form["ID"] == null)
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
            return;
        }
        strIndex = Request.Form["ID"];
        ArrayList myArrayList = new ArrayList();
        foreach (string z in strIndex.Split(',') ) 
        { 
            myArrayList.Add(z); 
        } 
        for (int i = 0; i <myArrayList.Count; i++)
            {
                string strErr = "";
                string strSql = "";
                // Convert.ToInt32 throws on a non-numeric entry, which stops the loop after the
                // earlier deletes have already run.
                strSql = "delete * from admin where ID=" + Convert.ToInt32(myArrayList[i]);
                if (sm.DataMag(strSql, ref strErr))
                {
                    // The grid is reloaded after each successful delete, not once at the end.
                    Get_Admin(1);
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + strErr + "')</script>");  
                }
 
            }
   
    }
}
