/*
 * Edits one AboutUs record, chosen by the ID query value, through title and content fields, their
 * English counterparts and a numeric order. Page_Load first requires a logged-in admin whose Power
 * passes isPower for "0" or "1". Otherwise it sends the parent frame to Login.aspx and ends the
 * response. On the first request Get_AboutUs fills the form, and btnEdit_Click writes every field
 * back to the same ID.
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

public partial class manage_AboutUsUp : System.Web.UI.Page
{
    manage.SystemDAL.sysmag sm = new manage.SystemDAL.sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            // Session["Power"] must be set whenever AdminName is, because ToString on a missing
            // value throws before isPower is reached.
            if (sm.isPower("0", Session["Power"].ToString()) || sm.isPower("1", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_AboutUs();
                }
            }
            else
            {
                Response.Write("<script>window.parent.location.href='Login.aspx';</script>");
                // Response.End stops the page here, so no event handler runs for a request that
                // fails the check.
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
        // Convert.ToInt32 throws on a non-numeric orderid. Text fields pass through SqlText so
        // embedded quotes stay inside their literals.
        sql = "update AboutUs set Title='" + SqlText(txtTitle.Text) + "',Content='" + SqlText(txtContent.Value) + "',orderid=" + Convert.ToInt32(orderid.Text) + ",EnTitle='"+SqlText(EnTitle.Text)+"',EnContent='"+SqlText(EnContent.Value)+"' where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        if (sm.DataMag(sql, ref strErr))
        {
            Response.Write("<script language=javascript>alert('修改成功！');location.href('AboutUsUp.aspx?ID=" + Request.QueryString["ID"].ToString() + "')</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }
    }


    private void Get_AboutUs()
    {
        string strErr = "";
        string sql = "select * from AboutUs where id=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        DataSet ds = sm.Get_Table(sql, ref strErr);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            // An ID with no row leaves the form empty, and saving it then matches no row.
            if (dt.Rows.Count > 0)
            {
                txtTitle.Text = dt.Rows[0]["Title"].ToString();
                EnTitle.Text = dt.Rows[0]["EnTitle"].ToString();
                EnContent.Value = dt.Rows[0]["EnContent"].ToString();
                orderid.Text = dt.Rows[0]["orderid"].ToString();
                txtContent.Value = dt.Rows[0]["Content"].ToString();
            }
        }
        else
        {
            Response.Write("<script language=javascript>alert('" + strErr + "')</script>");
        }

    }
    protected void btnCanle_Click(object sender, EventArgs e)
    {
        Response.Redirect("AboutUs.aspx");
    }
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
