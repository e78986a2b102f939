/*
 * Adds one product. The chosen image is uploaded into the SYImg folder under a timestamp name, and
 * only when that succeeds is a ProInfo row inserted that records the stored file name. If the
 * insert fails, DelSinFile is called on the saved file before the error is shown. The category
 * dropdown is filled on first load from ProClass, indented by level. The page admits only sessions
 * with power 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;
using manage.SystemDAL;
public partial class admin_Pro_Add : System.Web.UI.Page
{
    manage.SystemDAL.basecontrol bc = new basecontrol();
    manage.SystemDAL.sysmag sm = new sysmag();
    protected void btnEdit_Click(object sender, EventArgs e)
    {

        string err = "";
        string filename = "";
        string savepath = Server.MapPath("../SYImg");
        DateTime d_today = System.DateTime.Now;
        // The same moment in the default string format, placed between # marks in the SQL, which
        // is the Access (Jet) date literal form.
        string _today = d_today.ToString();
        // Seventeen digits running from the year through milliseconds, so uploads in different
        // milliseconds get different names.
        string newname = d_today.ToString("yyyyMMddHHmmssfff");
        if (bc.UploadSinImage(file2, savepath, newname, ref filename, ref err))
        {
            string sql = "insert into ProInfo([title],[content],[price],[classid],[UpdateTime],is_top,is_show,hits,p_pic)";
            // Text fields have their quotes doubled. classid and hits go through Convert.ToInt32,
            // which throws FormatException on non-numeric input.
            sql += " values('" + Title.Text.Replace("'", "''") + "','" + txtContent.Value.Replace("'", "''") + "','" + price.Text.Replace("'", "''") + "'," + Convert.ToInt32(ddlClass.SelectedValue) + ",#" + _today + "#," + ToFlagLiteral(is_top.SelectedValue) + "," + ToFlagLiteral(is_show.SelectedValue) + "," + Convert.ToInt32(hits.Text) + ",'" + filename.Replace("'", "''") + "')";
            if (sm.DataMag(sql, ref err))
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('商品添加成功！');location.href='Pro_Manage.aspx';", true);
            }
            else
            {
                // Runs only when the insert failed, after the image was already saved.
                bc.DelSinFile(savepath, filename, ref err);
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + err + "')", true);
            }
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + err + "')", true);
        }

    }

    /// <summary>
    /// Turns a list value into a bare SQL literal. An integer comes back in its parsed form ("01"
    /// gives "1") and a boolean as True or False. Anything else throws FormatException, so only
    /// these two forms reach the statement.
    /// </summary>
    private static string ToFlagLiteral(string value)
    {
        int n;
        if (int.TryParse(value, out n))
        {
            return n.ToString();
        }
        bool b;
        if (bool.TryParse(value, out b))
        {
            return b.ToString();
        }
        throw new FormatException();
    }

    private DataSet Get_ProductSort()
    {
        string Err = "";
        // The id 1 row is excluded, and rows come in left_value order so each category follows its
        // parent.
        string strSql = "select * from [ProClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(strSql, ref Err);
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + Err + "')</script>");
            return null;
        }
    }

    /// <summary>
    /// 显示商品分类列表
    /// </summary>
    private void Get_ProductSortShow()
    {
        // No top-level entry is added here, so a product can only be filed under a listed
        // category.
        DataTable dtTemp = Get_ProductSortTree();
        if (dtTemp == null) return;
        for (int i = dtTemp.Rows.Count, j = 0; j < i; j++)
        {
            String strName = dtTemp.Rows[j]["ClassName"].ToString();
            String strValue = dtTemp.Rows[j]["ID"].ToString();
            ListItem ItemTemp = new ListItem(strName, strValue);
            ddlClass.Items.Add(ItemTemp);
        }
    }
    /// <summary>
    /// 列树形列表内容
    /// </summary>
    /// <returns></returns>
    private DataTable Get_ProductSortTree()
    {

        DataTable dt = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));

            DataTable dtTemp = ds.Tables["tempTable"];
            for (int i = dtTemp.Rows.Count, j = 0; j < i; j++)
            {
                DataRow dr = dt.NewRow();
                dr["ID"] = dtTemp.Rows[j]["ID"];
                String sTemp = "";
                // Level L gets L-1 full-width spaces, plus a branch mark when L is above 1.
                for (int k = 1; k < Convert.ToInt32(dtTemp.Rows[j]["level"].ToString()); k++)
                {
                    sTemp = sTemp + "　";
                }
                if (Convert.ToInt32(dtTemp.Rows[j]["level"].ToString()) > 1)
                {
                    sTemp = sTemp + "├";
                }
                dr["ClassName"] = sTemp + dtTemp.Rows[j]["ClassName"];
                dr["fid"] = dtTemp.Rows[j]["fid"];
                dt.Rows.Add(dr);
            }
            return dt;
        }
        else
            return null;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!this.IsPostBack)
                {
                    // Filled only on first load, so postbacks use the items already in the list.
                    Get_ProductSortShow();
                }

            }
            else
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                Response.End();
            }
        else
        {
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
        }
    }
}
