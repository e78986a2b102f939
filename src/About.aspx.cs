/*
 * Shows one AboutUs record on first load, picked by the "id" query value and defaulting to 1, by
 * writing its title and content into two controls. When the id is 8 it also binds the product
 * class list, clears is_show so the class block can appear, and hides About1. Page_Load sets
 * is_show to "none" before calling Get_AboutInfo, so the class block stays hidden unless that
 * branch resets it. Failed queries show a browser alert carrying errinfo.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class About : System.Web.UI.Page
{
	
	/// <summary>
	/// Data helper used by both query methods; a null DataSet from Get_Table means the query failed
	/// and errinfo holds the message.
	/// </summary>
	manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
	
	/// <summary>
	/// Written into the markup: "none" hides the product class block, an empty string lets it show.
	/// </summary>
	protected string is_show;
	///公司简介类型显示=========================================
	protected void Get_AboutInfo()
    {
        int id=1;
         if (Request.QueryString["id"] != null)
        {
			id = int.Parse(Request.QueryString["id"]);
			// Only id 8 adds the class list; the AboutUs row for 8 is still loaded and shown
			// below.
			if (id == 8)//产品特点
            {
                Get_Class();
                is_show = "";//产品分类显示
                About1.Visible = false;
            }
        }
		
        string errinfo="";
		string sql = "select  * from [AboutUs] where id="+id;
        DataSet ds = sm.Get_Table(sql, ref errinfo);//查询数据集
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // An id with no matching row sends the browser back one page after an alert instead of
            // showing empty text.
            if (dt.Rows.Count == 0)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('获取参数错误！');history.go(-1);", true);
                return;
            }
            Title.Text = dt.Rows[0]["title"].ToString();
            content.Text = dt.Rows[0]["content"].ToString();
			
			
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo +"')", true);
        }

    }
    //显示产品分类--------------------------------------------
    protected void Get_Class()
    {
        string errinfo="";
        string sqlStr;
        // Classes with id greater than 1 only, in id order.
        sqlStr="select  * from [ProClass] where id>1 order by id";
        DataSet ds = sm.Get_Table(sqlStr, ref errinfo);//查询数据集
        if (ds!=null)
        {
            DataTable dt=ds.Tables["tempTable"];
            rtClass.DataSource = dt;
            rtClass.DataBind();
        }
        else
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + errinfo + "')", true);
        }
    }
    
    //系统自动加载加载界面-------------
    protected void Page_Load(object sender, EventArgs e)
    {
    if(!IsPostBack)
            {
                   is_show = "none";//产品分类不显示
                   Get_AboutInfo();
        }
    }
}
