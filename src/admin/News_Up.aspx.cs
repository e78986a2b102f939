/*
 * An edit form for the one news row named by the ID query-string value, open to the same rights
 * "0" or "3" as the list page. On the first load, the class list is filled before Get_Info runs,
 * because Get_Info selects the stored class by value and that value must already be in ddlClass.
 * Saving writes every field back in one update. On success the browser goes back to
 * News_Manage.aspx.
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
using System.Data.SqlClient;
using FredCK.FCKeditorV2;
using manage.SystemDAL;

public partial class admin_News_Up : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("3", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_ProductSortShow();
                    Get_Info();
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
    private void Get_Info()
    {
        string s_result = "";
        // The ID from the query string is turned into a number before it is built into the SQL
        // text.
        string sql = "select * from NewsInfo where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(sql, ref s_result);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // If no row has this ID, the form's fields stay empty.
            if (dt.Rows.Count > 0)
            {

                Title.Text = dt.Rows[0]["title"].ToString();
                content.Value = dt.Rows[0]["content"].ToString();
                author.Text = dt.Rows[0]["author"].ToString();
                ListItem li = ddlClass.Items.FindByValue(dt.Rows[0]["classid"].ToString());
                // FindByValue gives null when no item matches. IndexOf then gives -1, and setting
                // SelectedIndex to -1 leaves nothing selected.
                ddlClass.SelectedIndex = ddlClass.Items.IndexOf(li);
                ListItem li1 = is_top.Items.FindByValue(dt.Rows[0]["is_top"].ToString());
                is_top.SelectedIndex = is_top.Items.IndexOf(li1);
                ListItem li2 = is_show.Items.FindByValue(dt.Rows[0]["is_show"].ToString());
                is_show.SelectedIndex = is_show.Items.IndexOf(li2);
                
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + s_result + "')</script>");
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string s_Result = "";
        string s_Today = DateTime.Now.ToString();
        // Single quotes in the title, content and author are doubled so that they stay inside
        // their SQL string literals. A null editor value is saved as an empty string. is_top and
        // is_show go in exactly as their lists' selected values.
        string sql = "update NewsInfo set classid=" + Convert.ToInt32(ddlClass.SelectedValue) + ",title='" + Title.Text.Replace("'", "''") + "',content='" + (content.Value ?? "").Replace("'", "''") + "',author='" + author.Text.Replace("'", "''") + "',is_top=" + is_top.SelectedValue + ",is_show=" + is_show.SelectedValue + " where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        if (sm.DataMag(sql, ref s_Result))
        {

            // Both branches use the key "dd". Only one of them runs, so only one script is
            // registered.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "dd", "alert('成功修改');location.href='News_Manage.aspx';", true);
        }
        else
        {
            
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "dd", "alert('" + s_Result + "');", true);
        }
    }

    private DataSet Get_ProductSort()
    {
        string s_Result = "";
        string sql = "select * from [NewsClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sql, ref s_Result);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            
            Response.Write("<script language=javascript>alert('" + s_Result + "')</script>");
            return null;
        }
    }
    /// <summary>
    /// Unlike the list page, this list has no "please choose" entry, so the first class is selected
    /// until Get_Info picks the stored one.
    /// </summary>
    private void Get_ProductSortShow()
    {
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;
        int count = dt.Rows.Count;
        for (int i = 0; i < count; i++)
        {

            string sText = dt.Rows[i]["ClassName"].ToString();
            string sValue = dt.Rows[i]["ID"].ToString();

            ListItem li = new ListItem(sText, sValue);
            ddlClass.Items.Add(li);
        }

    }

    private DataTable Get_ProductSortTree()
    {
        DataTable dt = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {

            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable _dt = ds.Tables["tempTable"];
            int count = _dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {

                DataRow dr = dt.NewRow();
                dr["ID"] = _dt.Rows[i]["ID"];
                string sTemp = "";
                // The same indent rule as the list page, where level L gives L-1 full-width spaces
                // and "├" above level 1.
                for (int j = 1; j < Convert.ToInt32(_dt.Rows[i]["level"].ToString()); j++)
                {
                    sTemp = sTemp + "　";
                }
                if (Convert.ToInt32(_dt.Rows[i]["level"].ToString()) > 1)
                {
                    sTemp = sTemp + "├";
                }
                dr["ClassName"] = sTemp + _dt.Rows[i]["ClassName"];
                dr["fid"] = _dt.Rows[i]["fid"];
                dt.Rows.Add(dr);


            }
            return dt;


        }
        else
            return null;
    }
}
