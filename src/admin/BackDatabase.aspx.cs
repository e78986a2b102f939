/*
 * Copies the site's fixed .mdb database file to a named backup in App_Data/Data, and copies a
 * named backup back over it; only sessions whose power passes the "0" check may use it. Both
 * buttons turn the typed name into a path through BackupPath, which adds ".mdb" and returns null
 * for any path outside that folder. Backup also requires the source file to exist, and restore
 * requires the named backup to exist. IO errors during a copy are rethrown as a plain Exception
 * carrying the original text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;


using System.Data.SqlClient;
using System.Data.OleDb;
using manage.SystemDAL;

public partial class manage_BackDatabase : System.Web.UI.Page
{
    sysmag sm = new sysmag();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdminName"] != null)
        {
            if (!sm.isPower("0", Session["Power"].ToString()))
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


    /// <summary>
    /// For example, "bak1" resolves to App_Data\Data\bak1.mdb, while "..\x" resolves above the
    /// folder, fails the prefix test and gives null. The trailing separator is added so that a
    /// sibling folder such as Data2 cannot pass the StartsWith test.
    /// </summary>
    private string BackupPath(string name)
    {
        string dir = Path.GetFullPath(Server.MapPath("../App_Data/Data/"));
        if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            dir += Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(Path.Combine(dir, name + ".mdb"));
        return full.StartsWith(dir, StringComparison.OrdinalIgnoreCase) ? full : null;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string backupFile = BackupPath(Title.Text);
        if (backupFile == null)
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('备份名称无效,无法备份')", true);
        }
        else if (!File.Exists(Server.MapPath("../App_Data/Data/#@#fenvebex#@.mdb")))
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('源数据库不存在,无法备份')", true);

        }
        else
        {
            try
            {
                // Passing true overwrites an existing backup with the same name.
                File.Copy(Server.MapPath("../App_Data/Data/#@#fenvebex#@.mdb"), backupFile, true);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('成功备份！')", true);

            }
            catch (IOException ex)
            {
                throw new Exception(ex.ToString());
            }
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string backupFile = BackupPath(Title1.Text);
        if (backupFile == null || !File.Exists(backupFile))
        {
            Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('备份数据库不存在,无法还原')", true);
          
        }
        else
        {
            try
            {
                // Restore overwrites the live database file with the chosen backup.
                File.Copy(backupFile, Server.MapPath("../App_Data/Data/#@#fenvebex#@.mdb"), true);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('成功还原！')", true);
               
            }
            catch (IOException ex)
            {
                throw new Exception(ex.ToString());
            }

        }
    }

}
