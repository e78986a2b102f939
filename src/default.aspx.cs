/*
 * Builds the home page. On the first request it binds the newest Kehu rows, loads site_config,
 * binds the six newest NewsInfo items of class 9 and all links, and sets lblCulture. Get_Pic runs
 * on every request and joins up to eight class-2 PicInfo rows into three "|"-separated strings.
 * Get_GG also copies site_config's first row into Application state. GetClassID builds an SQL
 * fragment covering class 6 and every class nested inside it. Failed queries show their error in a
 * browser alert, except in Get_GG, which ignores a failure.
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

using System.Data.SqlClient;
using System.Data.OleDb;


public partial class _Default : Page
{
    protected sysmag sm = new sysmag();
    protected basecontrol bc = new basecontrol();
    /// <summary>
    /// Get_Pic fills these in the same row order, so the nth entries of strPic, strLink and strText
    /// belong to the same picture.
    /// </summary>
    protected string strPic;
    protected string strLink;
    protected string strText;
    /// <summary>
    /// Set only when site_config returns at least one row.
    /// </summary>
    protected string g_title;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            Get_Company();
            Get_GG();
            Get_Action();
            Get_Link();
            lblCulture.Text = sm.Get_Title("culture", "site_config", 1);
        }
        // Runs outside the IsPostBack check, so postbacks rebuild the strings too. Each request
        // gets a new page instance, so the strings start empty and do not grow across requests.
        Get_Pic();
    }
    protected void Get_Action()
    {
        string strErr = "";
        string strSql = "select top 6 * from [NewsInfo] where classid=9 order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            System.Data.DataTable dt = ds.Tables["tempTable"];
            rtAction.DataSource = dt;
            rtAction.DataBind();
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_Company()
    {
        string strErr = "";
        string strSql = "select top 8 * from [Kehu] order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            System.Data.DataTable dt = ds.Tables["tempTable"];
            rtCompany.DataSource = dt;
            rtCompany.DataBind();
        }
        else
        {
             Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_GG()
    {
        string strErr = "";
        string strSql = "select * from site_config";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                // Clear removes every Application entry, not just these four. Lock and UnLock
                // bracket the clear-and-refill so other requests cannot change Application state
                // in between.
                Application.Lock();
                Application.Clear();
                Application["site_keyword"] = dt.Rows[0]["site_keyword"].ToString();
                Application["site_name"] = dt.Rows[0]["site_name"].ToString();
                Application["site_title"] = dt.Rows[0]["site_title"].ToString();
                Application["miaoshu"] = dt.Rows[0]["miaoshu"].ToString();
                Application.UnLock();
                g_title = dt.Rows[0]["title"].ToString();
            }
        }
    }
    protected void Get_Link()
    {
        string strErr = "";
        string strSql = "select * from [Link]";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
             System.Data.DataTable dt = ds.Tables["tempTable"];
            rtLink.DataSource = dt;
            rtLink.DataBind();
        }
        else
        {
             Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }
    protected void Get_Pic()
    {
        string strErr = "";
        string strSql = "select top 8 * from [PicInfo] where classid=2 order by updatetime desc";
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            System.Data.DataTable dt = ds.Tables["tempTable"];
            // For example, rows with pic_url a.jpg and b.jpg give strPic
            // "SYImg/a.jpg|SYImg/b.jpg"; only the last row gets no trailing "|". Titles are passed
            // through bc.ChgName with 40.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i == dt.Rows.Count - 1)
                {
                   
                    strPic += "SYImg/"+dt.Rows[i]["pic_url"].ToString() ;
                    strLink += dt.Rows[i]["link_url"].ToString() ;
                    strText +=bc.ChgName( dt.Rows[i]["title"].ToString(),40);
                }
                else
                {
                    strPic += "SYImg/"+dt.Rows[i]["pic_url"].ToString() + "|";
                    strLink += dt.Rows[i]["link_url"].ToString() + "|";
                    strText +=bc.ChgName( dt.Rows[i]["title"].ToString(),40) + "|";
                }

            }
        }
        else
        {
           Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('" + strErr + "')", true);
        }
    }

    /// <summary>
    /// 取得分类ID,供最新考察显示 
    /// </summary>
    protected string GetClassID()
    {

        int FLeftValue = 0;
        int FRightValue = 0;
        int FLevel = 0;

        // leftright fills the level and the left and right values for class 6 in NewsClass. A
        // nested class has a left_value greater than, and a right_value less than, those of class
        // 6.
        sm.leftright(6, "NewsClass", ref FLevel, ref FLeftValue, ref FRightValue);
        // For example, with classes 7 and 8 inside 6 the result is " and (classid=6 or classid=7
        // or classid=8)", ready to append to a where clause; a failed query returns "", which adds
        // no filter.
        string strClassID = " and (classid=6";
        string strErr = "";
        string strSql = "select * from NewsClass where left_value > " + FLeftValue + "  and right_value < " + FRightValue;
        DataSet ds = sm.Get_Table(strSql, ref strErr);
        if (ds != null)
        {
            //加载基层分类
            System.Data.DataTable dt = ds.Tables["tempTable"];
            int count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                strClassID += " or classid=" + Convert.ToInt32(dt.Rows[i]["id"].ToString());
            }
            return strClassID + ")";
        }
        else
        {
            return "";
        }

    }
}
