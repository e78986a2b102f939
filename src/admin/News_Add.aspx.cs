/*
 * Adds a news item to NewsInfo for admins whose Power passes isPower for "0" or "3". On the first
 * request the class dropdown is filled and the author box defaults to the admin's name. The
 * dropdown data starts in Get_ProductSort, which queries NewsClass. Get_ProductSortTree then
 * indents each name by its level, and Get_ProductSortShow adds one item per row. btnEdit_Click
 * inserts the selected class id with the other fields and the current time.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using manage.SystemDAL;


public partial class admin_News_Add : System.Web.UI.Page
{
    manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("3", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_ProductSortShow();
                    author.Text = Session["AdminName"].ToString();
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
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string strErr = "";
        string sql = "";

        string sysTime = System.DateTime.Now.ToString();



        // hits must be numeric or Convert.ToInt32 throws. The is_top and is_show selected values
        // go in unquoted, so their list values must already be literals the database accepts. The
        // timestamp sits between # signs as a date literal.
        sql = "insert into NewsInfo([title],[content],[classid],[author],[UpdateTime],[hits],is_top,is_show)" + " values('" + SqlText(Title.Text) + "','" + SqlText(Content.Value) + "'," + Convert.ToInt32(ddlClass.SelectedValue) + ",'" + SqlText(author.Text) + "',#" + sysTime + "#," + Convert.ToInt32(hits.Text) + "," + is_top.SelectedValue + "," + is_show.SelectedValue + ")";

        if (sm.DataMag(sql, ref strErr))
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('成功添加！');location.href='News_Manage.aspx'", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "", "alert('" + strErr + "！');", true);
        }
    }
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    #region 其他网页控件调用
    /// <summary>
    /// 获取下拉框新闻分类
    /// </summary>
    private DataSet Get_ProductSort()
    {
        string strErr = "";
        // Classes with id 1 or below are left out. The dropdown keeps this order, so left_value
        // decides where each class appears.
        string sql = "select * from [NewsClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
            return ds;
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            return null;
        }
    }
    /// <summary>
    ///  新闻分类
    /// </summary>
    private void Get_ProductSortShow()
    {
        DataTable dt = Get_ProductSortTree();
        // A failed query has already shown its alert, and the dropdown stays empty.
        if (dt == null) return;
        int rownum = dt.Rows.Count;
        for (int i = 0; i < rownum; i++)
        {
            string classname = dt.Rows[i]["ClassName"].ToString();
            string classid = dt.Rows[i]["ID"].ToString();
            ListItem li = new ListItem(classname, classid);
            ddlClass.Items.Add(li);
        }
    }
    /// <summary>
    /// 读取与处理分类表
    /// </summary>
    private DataTable Get_ProductSortTree()
    {
        DataTable dtt = new DataTable();

        DataSet ds = Get_ProductSort();
        if (ds != null)
        {
            dtt.Columns.Add(new DataColumn("ID", typeof(string)));
            dtt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dtt.Columns.Add(new DataColumn("fid", typeof(string)));

            DataTable dt = ds.Tables["tempTable"];
            int rownum = dt.Rows.Count;
            for (int i = 0; i < rownum; i++)
            {
                DataRow newdr = dtt.NewRow();
                newdr["ID"] = dt.Rows[i]["ID"];
                string txt = "";
                // Level 1 gets no prefix; each level above it adds one full-width space, plus a
                // single branch mark. For example, level 3 gives two spaces, the mark, then the
                // name.
                for (int j = 1; j < Convert.ToInt32(dt.Rows[i]["level"].ToString()); j++)
                {
                    txt = txt + "　";
                }
                if (Convert.ToInt32(dt.Rows[i]["level"].ToString()) > 1)
                {
                    txt = txt + "├";
                }
                newdr["ClassName"] = txt + dt.Rows[i]["ClassName"];
                newdr["fid"] = dt.Rows[i]["fid"];
                dtt.Rows.Add(newdr);
            }
            // Every column is typed as string, so each dropdown item's value is the ID as text.
            return dtt;
        }
        else
            return null;
    }
    #endregion
}
