/*
 * Tests the site settings, admin accounts, database backup and log pages as the admin account.
 * Each test checks what the pages show, what Db.Query finds in the tables, and the newest Log row
 * a change writes. Accounts are created through Admin_Manage.aspx by AddAccount, and changed site
 * settings are posted back to their old values when their test ends.
 */
namespace Web.Tests;

public class AdminManageTests
{
    const string ToLogin = "window.parent.location.href='Login.aspx'";
    static string Unique(string p) => p + Guid.NewGuid().ToString("N")[..6];

    /// <summary>
    /// Posts the account form as the admin with one cblPower_ box checked per given power, so power
    /// 3 gives cblPower_3=3. It returns the admin browser so the caller can read the page's reply.
    /// </summary>
    static async Task<Browser> AddAccount(string name, string pw, params string[] powers)
    {
        var b = await Browser.Admin();
        await b.Get("Admin_Manage.aspx");
        var f = new Dictionary<string, string> { ["txtUsername"] = name, ["txtPassword"] = pw };
        foreach (var p in powers) f["cblPower_" + p] = p;
        await b.Post(f, "btnAdd");
        return b;
    }

    [Fact]
    public async Task SiteSettingsSaveShowOnThePublicPagesAndAreLogged()
    {
        var b = await Browser.Admin();
        await b.Get("Site_Config.aspx");
        Assert.Equal(Db.Query("select site_name from site_config"), b.Doc.GetElementById("txtSiteName").GetAttribute("value"));
        var ids = new[] { "txtSiteName", "txtSiteTitle", "txtKeyWord", "miaoshu", "txtTitle", "txtContent", "culture" };
        // Keeps each field's current value, reading textareas by Value and inputs by their value
        // attribute, so the final post can put the shared settings back.
        var old = ids.ToDictionary(i => i, i => b.Doc.GetElementById(i) is AngleSharp.Html.Dom.IHtmlTextAreaElement t ? t.Value : b.Doc.GetElementById(i).GetAttribute("value"));
        var t = Unique("标题");
        await b.Post(new() { ["txtSiteTitle"] = t, ["txtKeyWord"] = "关键" + t, ["txtTitle"] = "公告" + t, ["culture"] = "文化" + t }, "btnSite");
        Assert.Contains("网站设置修改成功", b.Html);
        Assert.Equal("admin|修改|site_config", Db.Query("select AdminName, Action, TableName from Log order by id desc limit 1"));
        // A visitor's home page must show the new title, keywords, notice and culture text.
        var home = await new Browser().Get("default.aspx");
        Assert.Contains("<title>" + t + "</title>", home);
        Assert.Contains("关键" + t, home);
        Assert.Contains("公告" + t, home);
        Assert.Contains("文化" + t, home);
        await b.Get("Site_Config.aspx");
        await b.Post(old, "btnSite");
    }

    [Fact]
    public async Task AccountsAreAddedEditedDeletedAndLimitedToTheirPowers()
    {
        var name = Unique("编辑");
        var b = await AddAccount(name, "pw1", "3");
        Assert.Contains("添加成功", b.Html);
        // Checking power 3 is stored as $3; two powers are concatenated, as $1$2 below shows.
        Assert.Equal("$3", Db.Query($"select Power from Admin where UserName='{name}'"));
        Assert.Equal("admin|添加|Admin", Db.Query("select AdminName, Action, TableName from Log order by id desc limit 1"));
        // A second account with the same name is refused.
        Assert.Contains("该用户已存在！！！", (await AddAccount(name, "x", "0")).Html);

        var low = await Browser.Admin(name, "pw1");
        // An account with only power 3 is refused the settings, account and backup pages.
        foreach (var page in new[] { "Site_Config.aspx", "Admin_Manage.aspx", "BackDatabase.aspx" })
        {
            await low.Get(page);
            Assert.Contains(ToLogin, low.Html);
            Assert.Null(low.Doc.QuerySelector("form"));
        }

        await b.Get("Admin_Manage.aspx");
        Assert.StartsWith("共有：", b.Text("lblPage"));
        Assert.NotNull(b.Doc.GetElementById("Page1"));
        await b.Post(eventTarget: b.RowLink(name, "修改"));
        Assert.Equal(name, b.Doc.GetElementById("txtUsername").GetAttribute("value"));
        Assert.True(b.Doc.GetElementById("cblPower_3").HasAttribute("checked"));
        // Posting an empty value unticks cblPower_3 while 1 and 2 are ticked. The change is saved
        // through the lbtnEdit link, and logging in with pw2 below proves the password changed
        // too.
        await b.Post(new() { ["txtPassword"] = "pw2", ["cblPower_3"] = "", ["cblPower_1"] = "1", ["cblPower_2"] = "2" }, eventTarget: "lbtnEdit");
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("$1$2", Db.Query($"select Power from Admin where UserName='{name}'"));
        await Browser.Admin(name, "pw2");

        await b.Get("Admin_Manage.aspx");
        await b.Post(eventTarget: b.RowLink(name, "删除"));
        Assert.Equal("0", Db.Query($"select count(*) from Admin where UserName='{name}'"));
        // The delete is logged with the table name admin in lower case, unlike the add above.
        Assert.Equal("admin|删除|admin", Db.Query("select AdminName, Action, TableName from Log order by id desc limit 1"));

        await b.Get("Admin_Manage.aspx");
        await b.Post(button: "btnDel"); // no row checked
        Assert.Contains("请选择要操作的对象", b.Html);
        var n1 = Unique("甲"); var n2 = Unique("乙");
        await AddAccount(n1, "p"); await AddAccount(n2, "p");
        // One line per id becomes a comma list, so 12 and 13 give 12,13, which is posted as the ID
        // checkbox value to delete both at once.
        var ids = Db.Query($"select id from Admin where UserName in ('{n1}','{n2}')").Replace('\n', ',');
        await b.Get("Admin_Manage.aspx");
        await b.Post(new() { ["ID"] = ids }, "btnDel");
        Assert.Equal("0", Db.Query($"select count(*) from Admin where UserName in ('{n1}','{n2}')"));
    }

    [Fact]
    public async Task BackupIsRestoredAndBadNamesAreRefused()
    {
        var b = await Browser.Admin();
        await b.Get("BackDatabase.aspx");
        var bak = Unique("bak");
        await b.Post(new() { ["Title"] = bak }, "Button1");
        Assert.Contains("成功备份", b.Html);
        Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Db.File), bak + ".mdb")));
        var name = Unique("临时");
        await AddAccount(name, "p");
        Assert.Equal("1", Db.Query($"select count(*) from Admin where UserName='{name}'"));
        // Restoring the backup taken before the account was added must remove that account.
        await b.Post(new() { ["Title1"] = bak }, "Button2");
        Assert.Contains("成功还原", b.Html);
        Assert.Equal("0", Db.Query($"select count(*) from Admin where UserName='{name}'"));

        // A backup name that climbs out of the folder is refused, and restoring a name that does
        // not exist is reported as missing.
        await b.Post(new() { ["Title"] = "../../" + bak }, "Button1");
        Assert.Contains("备份名称无效", b.Html);
        await b.Post(new() { ["Title1"] = "../Data/" + Unique("无") }, "Button2");
        Assert.Contains("备份数据库不存在", b.Html);
    }

    [Fact]
    public async Task LogListStaysHiddenBehindAWrongPassword()
    {
        var b = await Browser.Admin();
        await b.Get("LogManage.aspx");
        // The log list sits behind its own password; a wrong one leaves the password box shown and
        // no dgHr grid.
        await b.Post(new() { ["PassWord"] = "wrong" }, "Button2");
        Assert.Contains("密码错误", b.Html);
        Assert.Null(b.Doc.GetElementById("dgHr"));
        Assert.NotNull(b.Doc.GetElementById("PassWord"));
    }
}
