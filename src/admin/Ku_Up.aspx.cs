/*
 * Edits one Kehu record chosen by the ID query value, for sessions whose power passes role "0" or
 * "4". The first GET copies the record into the form and keeps the stored picture name in
 * lblfileurl. The edit button writes the text fields and a fresh updatetime back. The upload
 * button saves a new picture under ../ComImg, points k_picurl at it, and removes whichever file
 * the record no longer references.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using manage.SystemDAL;

public partial class admin_Ku_Up : System.Web.UI.Page
{
    basecontrol bc = new basecontrol();

    sysmag sm = new sysmag();
   

    /// <summary>
    /// Set to the stored picture name only during the first-load Get_Info call; on postbacks a new
    /// page instance leaves it null.
    /// </summary>
    protected string picname;
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string str_Err = "", str_Sql = "";

        string sysTime = System.DateTime.Now.ToString();

        // updatetime is written as an Access #...# date literal built from
        // DateTime.Now.ToString(), so its format follows the server culture; text fields have
        // single quotes doubled.
        str_Sql = "update [Kehu] set k_title='" + k_title.Text.Replace("'", "''") + "',k_fanwei='"+k_fanwei.Text.Replace("'", "''")+"'"

            + ",k_address='" + k_address.Text.Replace("'", "''") + "',k_content='" + k_content.Value.Replace("'", "''") + "'"

            + ",updatetime=#" + sysTime + "#,k_url='" + k_url.Text.Replace("'", "''") + "' where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());

        if (sm.DataMag(str_Sql, ref str_Err))
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "dd", "alert('成功修改');location.href='Ku_Manage.aspx';", true);

        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "dd", "alert('" + str_Err + "');", true);
        }

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        if (file2.Value == "")
        {
            Response.Write("<script>alert('请选择要上传的产品图片！！！');history.go(-1);</script>");
        }
        else
        {
            string str_Err = "", str_Sql = "";
            string filename = "";
            int ID = Convert.ToInt32(Request.QueryString["ID"].ToString());
            string savepath = Server.MapPath("../ComImg");
            string newname;
            DateTime date = System.DateTime.Now;
            // The new file's base name is a 17-digit timestamp down to milliseconds, so uploads
            // made in different milliseconds get different names.
            newname = date.ToString("yyyyMMddHHmmssfff");

            if (bc.UploadSinImage(file2, savepath, newname, ref filename, ref str_Err))
            {
                str_Sql = "update [Kehu] set k_picurl='" + filename + "' where ID=" + ID;
                // Cleanup keeps one picture per record. After a successful update, the old file
                // named in lblfileurl is removed; that label is filled on first load and carried
                // across postbacks by its view state. If the update fails, the just-uploaded file
                // is removed instead, so the record keeps pointing at its old picture.
                if (sm.DataMag(str_Sql,ref str_Err))
                {
                    bc.DelSinFile(savepath, lblfileurl.Text, ref str_Err);
                    Response.Write("<script language=javascript>alert('图片修改成功！');location.href('Ku_Up.aspx?ID=" + Request.QueryString["ID"].ToString() + "');</script>");
                }
                else
                {
                    bc.DelSinFile(savepath, filename, ref str_Err);
                    Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
                }
            }
            else
            {
                Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
            }
        }
    }
    private void Get_Info()
    {
        string str_Err = "";
        string strSql = "select * from [Kehu] where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                k_title.Text = dt.Rows[0]["k_title"].ToString();
                k_url.Text = dt.Rows[0]["k_url"].ToString();
                k_fanwei.Text = dt.Rows[0]["k_fanwei"].ToString();
                k_content.Value = dt.Rows[0]["k_content"].ToString();
                k_address.Text = dt.Rows[0]["k_address"].ToString();
                lblfileurl.Text = dt.Rows[0]["k_picurl"].ToString();
                picname = lblfileurl.Text;
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + str_Err + "')</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // Either power code passes. A missing AdminName or a failing check sends the parent
            // frame to Login.aspx and ends the response.
            if (sm.isPower("0", Session["Power"].ToString())||sm.isPower("4", Session["Power"].ToString()))
            {
                
                if (!IsPostBack)
                {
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
}
