/*
 * Adds a customer record with a picture. Page_Load admits only sessions that have AdminName and
 * power code 0 or 2; any other session has its parent window sent to Login.aspx and the response
 * ended. The click handler first calls UploadSinImage, and only if that succeeds inserts a Kehu
 * row holding the returned file name. If the insert fails, it calls DelSinFile with the same
 * folder and name before alerting the message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using manage.SystemDAL;

public partial class admin_Ku_Add : System.Web.UI.Page
{
    private basecontrol bc = new basecontrol();
    private sysmag sm = new sysmag();
    //*******获取点击事件********//
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        //********定义路径*******//
        string msg = "";
        string filename = "";
        string savepath = Server.MapPath("../ComImg");
        bool is_ok = true;
        //********定义时间*********//
        DateTime date = System.DateTime.Now;
        string strdatenow = date.ToString();
        // This format yields a 17-digit name that changes every millisecond and is passed to the
        // upload as the new file name.
        string newname = date.ToString("yyyyMMddHHmmssfff");
        //********检验及上传文件*******//
        if (bc.UploadSinImage(file2, savepath, newname, ref filename, ref msg))
        {
            //*******添加语句*******//
            string strsql = "insert into [Kehu] ([k_title],[k_url],[k_address],[k_fanwei],[k_picurl],[k_content],[UpdateTime])";
            // filename is the value filled by UploadSinImage, and k_content is read from the
            // editor control's Value rather than from Text.
            strsql = strsql + " values('" + k_title.Text.Replace("'", "''") + "','" + k_url.Text.Replace("'", "''") + "','" + k_address.Text.Replace("'", "''")  + "','" + k_fanwei.Text.Replace("'", "''") + "','" + filename + "','" + k_content.Value.Replace("'", "''") + "',#" + strdatenow + "#)";
            //******打开数据库******//
            if (sm.DataMag(strsql, ref msg))
            {
                //*******上传成功*******//
                is_ok = true;
            }
            else
            {
                //*******删除已上传图片******//
                bc.DelSinFile(savepath, filename, ref msg);
                // is_ok starts true and is set on both branches, so afterwards it records only
                // whether the insert succeeded.
                is_ok = false;
            }
            //*******判断是否添加成功********//
            if (is_ok)
            {
                Response.Write("<script language=javascript>alert('添加成功！');location.href('Ku_Manage.aspx')</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('" + msg + "')</script>");
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + msg + "')</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // Access requires power code 0 or power code 2; a session with neither is treated like
            // a session without AdminName.
            if (!sm.isPower("0",Session["Power"].ToString()) && !sm.isPower("2", Session["Power"].ToString()))
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                // Response.End stops the response after the redirect script, so no part of the
                // form is sent.
                Response.End();
                return;
            }
        }
        else
        {
            Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
            Response.End();
            return;
        }
    }
}
