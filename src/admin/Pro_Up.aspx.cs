/*
 * Edits one ProInfo product picked by the "ID" query value, for sessions whose Power passes
 * isPower "0". On first load the class list is filled before Get_Info selects the stored class,
 * flags and text, since selecting in an empty list would find nothing. btnEdit_Click writes the
 * edited fields back with the current time, and Button2_Click uploads a new picture, updates
 * p_pic, then deletes whichever file is no longer used. Get_ProductSort, Get_ProductSortTree and
 * Get_ProductSortShow chain to turn ProClass rows into indented list items.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_Pro_Up : System.Web.UI.Page
{

	/// <summary>
	/// Current picture file name, written into the markup.
	/// </summary>
	protected string  picname;

    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    /// <summary>
    /// Saves and deletes single files in a folder for the picture upload.
    /// </summary>
    manage.SystemDAL.basecontrol bc = new manage.SystemDAL.basecontrol();

    //SQL文本转义
    private static string SqlText(string value)
    {
        // Null becomes an empty string and each single quote is doubled, so "O'Neil" becomes
        // "O''Neil" inside a quoted SQL literal.
        return value == null ? "" : value.Replace("'", "''");
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string errinfo = "";
        // Current time in the server culture's format, placed between # marks as a date literal.
        string sysTime = System.DateTime.Now.ToString();
        // Text fields go through SqlText and classid through Convert.ToInt32; is_top and is_show
        // are inserted as the selected list values.
        string sqlStr = "update ProInfo set [title]='" + SqlText(Title.Text) +
                        "',[content]='" + SqlText(txtContent.Value) +
                        "',[price]='" + SqlText(price.Text) +
                        "',[classid]=" + Convert.ToInt32(ddlClass.SelectedValue) +
                        ",[UpdateTime]=#" + sysTime +
                        "#,is_top=" + is_top.SelectedValue +
                        ",is_show=" + is_show.SelectedValue +
                        " where id=" + Convert.ToInt32(Request.QueryString["ID"]);
        // DataMag returns true on success; otherwise errinfo holds the message.
        if (sm.DataMag(sqlStr, ref errinfo))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('成功修改');location.href='Pro_Manage.aspx'", true);
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }
    //图片修改--------------------------------------------------
    protected void Button2_Click(object sender, EventArgs e)
    {
        // An empty Value means no file was chosen.
        if (file2.Value == "")
        {
            Response.Write("<script>alert('请选择要上传的产品图片！！！');history.go(-1);</script>");
        }
        else
        {
            string errinfo = "";//错误信息
            string new_name = "";//新图片名
            int id = Convert.ToInt32(Request.QueryString["ID"].ToString());
            //获取根路径
            string savepath = Server.MapPath("../SYImg");

            //获取时间
            DateTime newtime = System.DateTime.Now;
            // Timestamp down to milliseconds is the base for the new file name.
            string times = newtime.ToString("yyyyMMddHHmmssfff");
            // On success new_name holds the saved file name that the record will point to.
            if (bc.UploadSinImage(file2, savepath, times, ref new_name, ref errinfo))
            {
                string sqlStr = "update [ProInfo] set p_pic='" + new_name + "' where ID=" + id;
                if (sm.DataMag(sqlStr, ref errinfo))
                {
                    // The old file is deleted only after the record points to the new one, so the
                    // record never names a deleted file.
                    bc.DelSinFile(savepath, lblfileurl.Text, ref  errinfo);//删除原文件图片
                    Response.Write("<script language=javascript>alert('图片修改成功！');location.href='Pro_Up.aspx?ID=" + Request.QueryString["ID"].ToString() + "';</script>");
                }
                else
                {
                    // The update failed, so the new upload is removed and the record keeps its old
                    // picture.
                    bc.DelSinFile(savepath, new_name, ref  errinfo);//删除新上传的图片
                    Response.Write("<script language=javascript>alert('" + errinfo + "')</script>");
                }
            }
            else
            {
                Response.Write("<script language=javascript>alert('" + errinfo + "')</script>");
            }
        }
    }
    protected void Get_Info()
    {
        string errinfo = "";
        string sqlStr = "select * from ProInfo where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                Title.Text = dt.Rows[0]["title"].ToString();//标题
                price.Text = dt.Rows[0]["price"].ToString();
                txtContent.Value = dt.Rows[0]["Content"].ToString();

                //绑定产品分类
                ListItem item = ddlClass.Items.FindByValue(dt.Rows[0]["classid"].ToString());
                ddlClass.SelectedIndex = ddlClass.Items.IndexOf(item);
                //是否推荐和热销
                ListItem item2 = is_top.Items.FindByValue(dt.Rows[0]["is_top"].ToString());
                is_top.SelectedIndex = is_top.Items.IndexOf(item2);
                ListItem item3 = is_show.Items.FindByValue(dt.Rows[0]["is_show"].ToString());
                is_show.SelectedIndex = is_show.Items.IndexOf(item3);
                // Kept in a label so Button2_Click can read the old file name on the later
                // postback.
                lblfileurl.Text = dt.Rows[0]["p_pic"].ToString();
                picname = lblfileurl.Text;
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + errinfo + "')</script>");
        }
    }

    //获取产品分类dataset数据集
    private DataSet Get_ProductSort()
    {
        string errinfo = "";
        // Ordered by left_value so, in nested-set order, each class follows its parent.
        string sqlStr = "select * from [ProClass] where id > 1 order by left_value,id";
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds != null)
        {
            return ds;
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + errinfo + "')</script>");
            return null;
        }
    }
    //获取产品分类dataset数据集结束---------------------------------
    //显示产品分类--------------------------------------------

    private void Get_ProductSortShow()
    {
        DataTable dt_show = Get_ProductSortTree();
        // Null means the query failed and an alert was already written.
        if (dt_show == null) return;

        int Record_show = dt_show.Rows.Count;
        for (int i = 0; i < Record_show; i++)
        {
            string text1 = dt_show.Rows[i]["ClassName"].ToString();
            string value1 = dt_show.Rows[i]["ID"].ToString();
            ListItem list = new ListItem(text1, value1);
            ddlClass.Items.Add(list);
        }
    }

    //根据数据集显示表
    private DataTable Get_ProductSortTree()
    {
        //创建表
        DataTable dt = new DataTable();
        DataSet ds = Get_ProductSort();
        if (ds != null)
        {
            //创建表
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("ClassName", typeof(string)));
            dt.Columns.Add(new DataColumn("fid", typeof(string)));
            //判断父子栏目，以"├"对子栏目进行缩进处理
            DataTable dt2 = ds.Tables["tempTable"];
            int Record = dt2.Rows.Count;
            for (int i = 0; i < Record; i++)
            {
                DataRow drow = dt.NewRow();
                drow["ID"] = dt2.Rows[i]["ID"];
                string Space = "";
                // Level 3 gets two full-width spaces and then "├"; level 1 gets no prefix at all.
                for (int n = 1; n < Convert.ToInt32(dt2.Rows[i]["level"].ToString()); n++)
                {
                    Space = Space + "　";
                }
                if (Convert.ToInt32(dt2.Rows[i]["level"].ToString()) > 1)
                {
                    Space = Space + "├";
                }
                drow["ClassName"] = Space + dt2.Rows[i]["ClassName"];
                drow["fid"] = dt2.Rows[i]["fid"];
                dt.Rows.Add(drow);
            }
            return dt;
        }
        else
        {
            return null;
        }
    }

    //上面三个函数合起来做到显示产品分类---------------------------

    //系统自动加载加载界面
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)//判断用户是否已经登录
        {
            // Only power "0" may edit products.
            if (sm.isPower("0", Session["Power"].ToString()))//判断用户权限是是否为超级管理员
            {
                if (!IsPostBack)//判断是否为首次加载页面
                {
                    Get_ProductSortShow();//产品分类显示

                    Get_Info();//获取数据

                }
            }
            else
            {
			  Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
			  // Response.End stops the page after the redirect script.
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
