/*
 * Manages the pictures of one product, identified by the ID query value. The page lists that
 * product's ProPic rows, joined with the product title, in a paged grid. It also uploads a new
 * picture, toggles a picture's is_check flag, and deletes the ticked pictures together with their
 * files. Only sessions with power code 0 pass Page_Load. Each change ends with Get_Condition
 * followed by Get_Product: argument 0 resets the grid to the first page, and 1 keeps the current
 * page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using manage.SystemDAL;

                    
public partial class admin_ProPic_Manage : System.Web.UI.Page
{
    private basecontrol bc = new basecontrol();
    private sysmag sm = new sysmag();
    //******删除按钮*******//
    protected void btnDel_Click(object sender, EventArgs e)
    {
        //******删除数据库******//
        if (Request.Form["ID"] != null)
        {
            string msg = "";
            string IDValue = "";
            IDValue = Request.Form["ID"];
            System.Collections.ArrayList arIDValue = new System.Collections.ArrayList();
            // Request.Form["ID"] joins the values of every ticked box named ID with commas, for
            // example "4,7,12", and the split gives one entry per row.
            foreach (string idvalue in IDValue.Split(','))
            {
                arIDValue.Add(idvalue);
            }
            for (int i = 0; i < arIDValue.Count; i++)
            {
                msg = "";
                string strSql = "";
                // Convert.ToInt32 turns each entry into a number before it enters the SQL, so a
                // non-numeric entry throws FormatException.
                strSql = "select * from [ProPic] where ID=" + Convert.ToInt32(arIDValue[i]);
                DataSet ds = sm.Get_Table(strSql, ref msg);
                if (ds != null)
                {
                    DataTable dt=ds.Tables["tempTable"];
                    // The row is read first so that its pic_url is still known after the delete.
                    // An ID that matches no row is skipped without a message.
                    if (dt.Rows.Count > 0)
                    {
                        //*******执行sql语句******//
                        strSql = "delete * from [ProPic] where ID=" + Convert.ToInt32(arIDValue[i]);
                        //*******再删除图片*******//
                        if (sm.DataMag(strSql, ref msg))
                        {
                            // DelDoubleFile is reached only after the database delete succeeds; a
                            // failed delete alerts the message and leaves the row in place.
                            bc.DelDoubleFile(Server.MapPath("../SYImg"), dt.Rows[0]["pic_url"].ToString(), ref msg);
                        }
                        else
                        {
                            Response.Write("<script langugae=javascript>alert('" + msg + "')</script>");
                        }
                    }
                }
                else
                {
                    Response.Write("<script langugae=javascript>alert('" + msg + "')</script>");
                }
            }
              // The grid is rebound once after the loop and keeps its current page.
              Get_Condition();
              Get_Product(1);
        }
        else
        {
            Response.Write("<script>alert('请选择要操作的对象！！！');</script>");
        }
    }
    //********上传照片********//
    protected void Button1_Click(object sender, EventArgs e)
    {
        //******定义路径******//
        string msg = "";
        string path = "";
        string compath = "";
        string filename = "";
        string savepath = Server.MapPath("../SYImg");
        bool is_ok = true;
        //******定义时间******//
        DateTime date = System.DateTime.Now;
        string strdatenow = date.ToString();
        string newname = date.ToString("yyyyMMddHHmmssfff");
        //******检查并上传******//
        if (bc.UploadDoubleImage(file2, savepath, newname, ref path, ref compath, ref filename, ref msg))
        {
            //********添加********//
            string strsql = "insert into ProPic([pic_url],[ProID],[UpdateTime],is_check)";
            //******添加值******//
            strsql = strsql + " values('" + filename + "'," + Convert.ToInt32(Request.QueryString["ID"]) + ",#" + strdatenow + "#,True)";
            //******连接数据库******//
            if (sm.DataMag(strsql, ref msg))
            {
                // MakeThumbnail receives path and compath, both filled by UploadDoubleImage, and
                // is called only after the insert succeeds.
                bc.MakeThumbnail(path, compath, 122, 96, "HW");
                is_ok = true;
            }
            else
            {
                // If the insert fails, the upload is passed to DelDoubleFile, and is_ok sends the
                // error message to the alert below.
                bc.DelDoubleFile(savepath, filename, ref msg);
                is_ok = false;
            }
            if (is_ok)
            {
                // On success the page reloads with the same product ID, so the list shows the new
                // picture.
                Response.Write("<script language=javascript>alert('添加成功！');location.href('ProPic_Manage.aspx?id=" + Request.QueryString["ID"].ToString() + "')</script>");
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
    //***********启用更新***********//
    protected void dgMenu_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
        // DataKeys holds one key for each row on the current grid page, indexed by the clicked
        // item's ItemIndex.
        int ReID = Convert.ToInt32(dgMenu.DataKeys[e.Item.ItemIndex].ToString());
        if (e.CommandName == "is_check")
        {
            string msg = "";
            // Jet stores True as -1 and False as 0, so this expression flips the flag: True gives
            // -(-1+1)=0, and False gives -(0+1)=-1.
            string strSql = "update [ProPic] set is_check=-(is_check+1) where ID=" + ReID;
            if (sm.DataMag(strSql,ref msg))
            {
                Get_Condition();
                Get_Product(1);
            }
            else
            {
                Response.Write("<script langugae=javascript>alert('" + msg + "')</script>");
            }
        }
    }

    public void Get_Condition()
    {

    }
    //*********显示数据表*********//
    private void Get_Product(int page)
    {
        string msg = "";
        string strSql = "SELECT ProPic.*, ProInfo.title FROM ProPic INNER JOIN ProInfo ON ProPic.ProID = ProInfo.id where ProPic.ProID="
            + Convert.ToInt32(Request.QueryString["ID"])+" order by ProPic.updatetime,ProPic.id";
        DataSet ds = sm.Get_Table(strSql, ref msg);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            int sumrow = dt.Rows.Count;
            // The whole result is fetched and the grid pages it in memory, so RecordCount is the
            // full row count.
            Page1.RecordCount = sumrow;
            // Page 0 sets both the grid and the pager index to 0; any other value keeps the
            // indexes as they are.
            if (page == 0)
            {
                dgMenu.CurrentPageIndex = 0;  //***每次加载数据新开始***//
                Page1.CurrentPageIndex = 0;
            }
            // dgMenu.PageCount still reflects the previous bind, while Page1.PageCount reflects
            // the new count. If deletes remove pages, the grid steps back one page. For example,
            // with 10 rows per page, 21 rows make 3 pages; deleting row 21 leaves 2 pages, so grid
            // index 2 becomes 1.
            if (dgMenu.PageCount > Page1.PageCount && dgMenu.CurrentPageIndex!=0)
            {
                dgMenu.CurrentPageIndex -= 1;
            }
            dgMenu.DataSource = dt;
            dgMenu.DataBind();
            if (sumrow > 0)
            {
                lblPage.Text = "共有：" + Page1.RecordCount + "条记录，第：" + Page1.CurrentPageIndex + "/" + Page1.PageCount + "页";
            }
            else
            {
                lblPage.Text = "共有0条记录，第：0/0页";
            }
        }
        else//否者提示错误信息
        {
            Response.Write("<script language=javascript>alert('"+msg+"')</script>");
        }
    }
    protected void lbtnSearch_Click(object sender, EventArgs e)
    {
        Get_Condition();
        // A search rebinds from the first page.
        Get_Product(0);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        //*******权限检查*******//
        if (Session["AdminName"] != null)
        {
            // Unlike Ku_Add, this page accepts only power code 0.
            if (!sm.isPower("0",Session["Power"].ToString()))
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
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
        // The title and the first page load only on the first request. Postbacks rely on the event
        // handlers to rebind.
        if (!IsPostBack)
        {
            //*******首次载入*******//
            title_name.Text = sm.Get_Title("title", "ProInfo", int.Parse(Request.QueryString["ID"]));
            Get_Condition();
            Get_Product(0);//0从首页开始
        }
    }
    protected void Page1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        Page1.CurrentPageIndex = e.NewPageIndex;
        // The pager's index is 1-based and the grid's is 0-based, so pager page 3 shows grid page
        // 2.
        dgMenu.CurrentPageIndex = e.NewPageIndex - 1;
        Get_Product(1);
    }
}
