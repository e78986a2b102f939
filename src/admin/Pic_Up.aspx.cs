/*
 * Edits one PicInfo row, chosen by the ID query-string value. After the same session and isPower
 * check used by the other admin pages, the first load fills ddlClass with the indented class tree
 * and then loads the row. That order is needed because the row's class is selected by finding its
 * value among the items already added. btnEdit_Click saves the class, title and link together with
 * a new update time. Button2_Click uploads a replacement image, makes a thumbnail, points the row
 * at the new file and deletes the old one.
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

public partial class admin_Pic_Up : System.Web.UI.Page
{
    /// <summary>
    /// Handles the image upload, the thumbnail and the file deletions in Button2_Click.
    /// </summary>
    basecontrol bc = new basecontrol();

    sysmag sm = new sysmag();

    /// <summary>
    /// Path of the current image relative to this page, set in Get_Info for use by the markup.
    /// </summary>
    protected string picname;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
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
        string strErr = "";
        // Convert.ToInt32 turns the ID into a number before it is joined into the SQL, so a
        // non-numeric ID throws instead of reaching the query.
        string sqlstr = "select * from PicInfo where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());

        DataSet dsEdit = sm.Get_Table(sqlstr, ref strErr);

        if (dsEdit != null)
        {
            DataTable dtEdit = dsEdit.Tables["tempTable"];
            if (dtEdit.Rows.Count > 0)
            {
                Title.Text = dtEdit.Rows[0]["title"].ToString();
                // Button2_Click later reads lblfileurl.Text as the name of the old file to delete.
                lblfileurl.Text = dtEdit.Rows[0]["pic_url"].ToString();
                picname = "../SYImg/" + lblfileurl.Text;
                // If the classid has no item in the list, for example a class with id 1 that the
                // class query leaves out, FindByValue returns null and IndexOf gives -1, so no
                // item is explicitly selected.
                ListItem li = ddlClass.Items.FindByValue(dtEdit.Rows[0]["classid"].ToString());

                ddlClass.SelectedIndex = ddlClass.Items.IndexOf(li);

                link_url.Text = dtEdit.Rows[0]["link_url"].ToString();
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }

    private DataSet Get_ProductSort()
    {
        string strErr = "";

        string sqlstr = "select * from [PicClass] where id > 1 order by left_value,id";

        DataSet ds = sm.Get_Table(sqlstr, ref strErr);

        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            return null;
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

            DataTable dtSort = ds.Tables["tempTable"];
            int dtCount = dtSort.Rows.Count;

            for (int i = 0; i < dtCount; i++)
            {
                DataRow dr = dt.NewRow();

                dr["ID"] = dtSort.Rows[i]["ID"];

                string classsign = "";
                // Same indentation as the list page: level 2 gives one full-width space followed
                // by "├".
                for (int j = 1; j < Convert.ToInt32(dtSort.Rows[i]["level"].ToString()); j++)
                {
                    classsign = classsign + "　";
                }
                if (Convert.ToInt32(dtSort.Rows[i]["level"].ToString()) > 1)
                {
                    classsign = classsign + "├";
                }

                dr["ClassName"] = classsign + dtSort.Rows[i]["ClassName"];
                dr["fid"] = dtSort.Rows[i]["fid"];

                dt.Rows.Add(dr);
            }

            return dt;
        }
        else
            return null;
    }

    private void Get_ProductSortShow()
    {
        DataTable dt = Get_ProductSortTree();
        if (dt == null) return;

        int dtCount = dt.Rows.Count;
        for (int i = 0; i < dtCount; i++)
        {
            string className = dt.Rows[i]["ClassName"].ToString();
            string classID = dt.Rows[i]["ID"].ToString();

            ListItem li = new ListItem(className, classID);
            ddlClass.Items.Add(li);
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string strErr = "";

        // The time is formatted with the server's current culture and wrapped in # characters as a
        // date literal in the SQL.
        string sysTime = DateTime.Now.ToString();

        // Single quotes in the title and link are doubled so that they stay inside their SQL
        // string literals; for example, O'Neil becomes O''Neil.
        string sqlstr = "update PicInfo set classid=" + Convert.ToInt32(ddlClass.SelectedValue) + ",title='" + Title.Text.Replace("'", "''") + "',link_url='" + link_url.Text.Replace("'", "''") + "',updatetime=#" + sysTime + "# where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());

        if (sm.DataMag(sqlstr, ref strErr))
        {
            // On success, the alert is followed by a return to the list page.
            Page.ClientScript.RegisterStartupScript(GetType(), "dd", "alert('成功修改');location.href='Pic_Manage.aspx';", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "dd", "alert('" + strErr + "');", true);
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // An empty file2.Value means no file was chosen in the upload field.
        if (file2.Value == "")
        {
            Response.Write("<script>alert('请选择要上传的产品图片！！！');history.go(-1);</script>");
        }
        else
        {
            string strErr = "";
            string path = "";
            string compath = "";
            string filename = "";
            int id = Convert.ToInt32(Request.QueryString["ID"].ToString());

            string savepath = Server.MapPath("../SYImg");
            DateTime date = DateTime.Now;
            // The new file name is the current time down to milliseconds in yyyyMMddHHmmssfff
            // form, which gives 17 digits.
            string newname = date.ToString("yyyyMMddHHmmssfff");
            // UploadDoubleImage fills path, compath and filename through its ref parameters.
            // MakeThumbnail then writes a 122 by 96 image from path to compath in mode "HW".
            if (bc.UploadDoubleImage(file2, savepath, newname, ref path, ref compath, ref filename, ref strErr))
            {
                bc.MakeThumbnail(path, compath, 122, 96, "HW");

                string sql = "update PicInfo set pic_url='" + filename + "' where ID=" + id;

                if (sm.DataMag(sql, ref strErr))
                {
                    // The old file is removed only after the row points to the new one.
                    bc.DelDoubleFile(savepath, lblfileurl.Text, ref strErr);

                    Response.Write("<script language=javascript>alert('图片修改成功！');location.href('Pic_Up.aspx?ID=" + Request.QueryString["ID"].ToString() + "');</script>");
                }
                else
                {
                    // When the update fails, the newly uploaded file is deleted and the row keeps
                    // its old image.
                    bc.DelDoubleFile(savepath, filename, ref strErr);

                    Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
                }
            }
            else
            {
                Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
            }
        }
    }
}
