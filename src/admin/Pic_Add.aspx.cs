/*
 * Uploads one image and records it in PicInfo with a title, a link and a category, for admins
 * whose power passes check "0". Page_Load fills the category list once. Get_ProductSort reads
 * PicClass, Get_ProductSortTree turns those rows into indented display names, and
 * Get_ProductSortShow adds them to ddlClass. btnEdit_Click saves the file first and inserts the
 * row only after the upload reports success.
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
public partial class admin_Pic_Add : System.Web.UI.Page
{
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string strErr = "";
        string filename = "";
        string savepath = Server.MapPath("../SYImg");
        System.DateTime date = System.DateTime.Now;
        string time = date.ToString();
        // A timestamp down to milliseconds gives a 17-digit file name, so two uploads share a name
        // only within the same millisecond.
        string newname = date.ToString("yyyyMMddHHmmssfff");
        if (bc.UploadSinImage(file2, savepath, newname, ref filename, ref strErr))
        {
            string sql = "insert into PicInfo([title],[pic_url],[classid],[UpdateTime],link_url)";
            // The time is written between # marks as a date literal, in the default format that
            // date.ToString() gives for the current culture.
            sql += " values('" + Title.Text.Replace("'", "''") + "','" + filename + "'," + Convert.ToInt32(ddlClass.SelectedValue) + ",#" + time + "#,'" + link_url.Text.Replace("'", "''") + "')";
            if (sm.DataMag(sql, ref strErr))
            {
                Response.Write("<script language=javascript>alert('添加成功！');location.href='Pic_Manage.aspx';</script>");
            }
            else
            {
                // When the insert fails, the file just saved is removed so no image is left on
                // disk without a row.
                bc.DelSinFile(savepath, filename, ref strErr);
                Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }

   private DataSet Get_ProductSort()
    {
        string errorinfo = "";
        // Leaves out the row with id 1 and sorts by left_value, which is the order in which the
        // indented names are listed.
        string sql = "select * from [PicClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sql,ref errorinfo);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + errorinfo + "')</script>");
            return null;
        }
    }

    private void Get_ProductSortShow()
    {
        DataTable dt = this.Get_ProductSortTree();
        // A failed query has already shown its alert, and the list then stays empty.
        if (dt == null) return;
        int rowscount = dt.Rows.Count;
        for (int i = 0; i < rowscount; i++)
        {
            string text = dt.Rows[i]["ClassName"].ToString();
            string value = dt.Rows[i]["ID"].ToString();
            ListItem li = new ListItem(text, value);
            ddlClass.Items.Add(li);
        }
    }

    private DataTable Get_ProductSortTree()
    {
        DataTable dt = new DataTable();
        DataSet ProSortCol = this.Get_ProductSort();//获得左右链值信息
        if (ProSortCol != null)
        {
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));
            DataTable ClassCol = ProSortCol.Tables["tempTable"];
            int count = ClassCol.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow newrow = dt.NewRow();
                newrow["ID"] = ClassCol.Rows[i]["ID"];
                string space = "";
                // A level-3 class gets two full-width spaces and then ├, a level-2 class gets one
                // space and ├, and a level-1 class gets no prefix.
                for (int j = 1; j < Convert.ToInt32(ClassCol.Rows[i]["level"].ToString()); j++)
                {
                    space = space + "　";
                }
                if (Convert.ToInt32(ClassCol.Rows[i]["level"].ToString()) > 1)
                {
                    space = space + "├";
                }
                newrow["ClassName"] = space + ClassCol.Rows[i]["ClassName"];
                newrow["fid"] = ClassCol.Rows[i]["fid"];
                dt.Rows.Add(newrow);
            }
            return dt;
        }
        return null;
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!this.IsPostBack)
                {
                    Get_ProductSortShow();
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
    basecontrol bc = new basecontrol();
    sysmag sm = new sysmag();
}
