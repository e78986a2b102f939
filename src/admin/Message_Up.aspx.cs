/*
 * Lets admins holding power "0" answer one Message row chosen by the ID query value. The first GET
 * shows the sender details, title and text and preselects is_check from the stored value. The edit
 * button saves the reply, reDate and the chosen is_check, then returns to Message.aspx.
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

public partial class manage_Message_Up1 : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        string sysTime = System.DateTime.Now.ToString();
        string str_Err = "";
        // reDate is an Access #...# date literal from DateTime.Now.ToString(); the reply text has
        // single quotes doubled.
        string str_Sql = "update Message set [is_check]=" + Get_CheckLiteral(is_check.SelectedValue) + ",remessage='" + txtContent.Value.Replace("'", "''") + "',reDate=#" + sysTime + "# where ID=" + Convert.ToInt32(Request.QueryString["ID"].ToString());
        if (sm.DataMag(str_Sql, ref str_Err))
        {
            Response.Write("<script>alert('成功回复！！！');location.href='Message.aspx';</script>");
        }
        else
        {
            Response.Write("<script>alert('" + str_Err + "');</script>");
        }
    }
    /// <summary>
    /// Turns the dropdown value into SQL text. "true" or "False", in any letter case, becomes True
    /// or False; anything else must be an integer, so "1" gives 1 while "x" makes Convert.ToInt32
    /// throw.
    /// </summary>
    private static string Get_CheckLiteral(string value)
    {
        bool flag;
        if (bool.TryParse(value, out flag))
        {
            return flag ? "True" : "False";
        }
        return Convert.ToInt32(value).ToString();
    }
    private void Get_Message()
    {
        string str_Err = "";
        int msgId;
        // TryParse leaves msgId at 0 for a non-numeric ID, so the query then looks up ID=0. A
        // missing ID throws at ToString before that point.
        int.TryParse(Request.QueryString["ID"].ToString(), out msgId);
        string strSql = "select * from Message where ID=" + msgId;
        DataSet ds = sm.Get_Table(strSql, ref str_Err);
        if (ds != null)
        {
            DataTable dt = ds.Tables["tempTable"];
            if (dt.Rows.Count > 0)
            {
                other.Text = dt.Rows[0]["other"].ToString();
                MsgTitle.Text = dt.Rows[0]["MsgTitle"].ToString();
                message.Text = dt.Rows[0]["message"].ToString();
                // FindByValue returns null when no item matches the stored text; IndexOf then
                // gives -1 and the selection is cleared.
                ListItem li = is_check.Items.FindByValue(dt.Rows[0]["is_check"].ToString());
                is_check.SelectedIndex = is_check.Items.IndexOf(li);
            }
            else
            {
                Response.Write("<script>alert('" + str_Err + "');</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('" + str_Err + "');</script>");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (sm.isPower("0", Session["Power"].ToString()))
            {
                if (!IsPostBack)
                {
                    Get_Message();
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
