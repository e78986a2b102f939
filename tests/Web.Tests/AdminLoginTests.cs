/*
 * Checks the admin login. Logging in through Browser.Admin lands on Main.aspx, and the login form
 * rejects a wrong check code or password with a message in Label1. Main.aspx refuses a visitor
 * until login and again after loginout.aspx, and the left menu links each admin page and each
 * AboutUs row into the main frame.
 */
namespace Web.Tests;

public class AdminLoginTests
{
    /// <summary>
    /// The script a refused admin page answers with, sending the parent frame back to the login
    /// page.
    /// </summary>
    const string ToLogin = "window.parent.location.href='Login.aspx'";

    [Fact]
    public async Task LoginWithTheSchemaAccountOpensMain()
    {
        var b = await Browser.Admin();
        Assert.EndsWith("/admin/Main.aspx", b.Url.AbsolutePath);
        Assert.DoesNotContain(ToLogin, b.Html);
        await b.Get("adminTop.aspx");
        Assert.Contains("admin", b.Doc.Body.TextContent);
    }

    [Fact]
    public async Task LoginRefusesAWrongCheckCodeOrAWrongPassword()
    {
        var b = new Browser();
        await b.Get("admin/Login.aspx");
        await b.Post(new() { ["Username"] = "admin", ["Password"] = "admin", ["CheckCode"] = "X1Y2" }, "imgbtn");
        Assert.Equal("验证码错误", b.Text("Label1"));
        // With an empty check code the reply concerns the password, so an empty code passes the
        // code check in this setup.
        await b.Post(new() { ["Username"] = "admin", ["Password"] = "wrong", ["CheckCode"] = "" }, "imgbtn");
        Assert.Equal("用户名或密码错误！", b.Text("Label1"));
        Assert.EndsWith("/admin/Login.aspx", b.Url.AbsolutePath);
    }

    [Fact]
    public async Task MainNeedsALoginAndLogoutClearsIt()
    {
        Assert.Contains(ToLogin, await new Browser().Get("admin/Main.aspx"));
        var b = await Browser.Admin();
        await b.Get("loginout.aspx");
        Assert.EndsWith("/default.aspx", b.Url.AbsolutePath);
        // After logging out, Main.aspx must refuse the same browser again.
        Assert.Contains(ToLogin, await b.Get("admin/Main.aspx"));
    }

    [Fact]
    public async Task MenuLinksEveryAdminPageAndTheAboutUsRows()
    {
        var b = await Browser.Admin();
        await b.Get("left.aspx");
        var pages = "News_Class News_Add News_Manage Pic_Class Pic_Add Pic_Manage Pro_Class Pro_Add Pro_Manage Ku_Add Ku_Manage Hr_Add Hr_Manage HrAcc_Manage AboutUs_Add AboutUs Culture_Add Culture_Manage Link_Manage Message Site_Config Admin_Manage BackDatabase LogManage";
        foreach (var p in pages.Split(' '))
            Assert.NotNull(b.Doc.QuerySelector($"a[href='{p}.aspx'][target='main']"));
        Assert.NotNull(b.Doc.QuerySelector("a[href='loginout.aspx'][target='_top']"));
        // Db.Query returns one line per row with columns joined by |, so f[0] is the id and f[1]
        // the title; each AboutUs row with a null classid must appear in the menu under its title.
        foreach (var row in Db.Query("select id, Title from AboutUs where classid is null").Split('\n'))
        {
            var f = row.Split('|');
            Assert.Equal(f[1], b.Doc.QuerySelector($"a[href='AboutUsUp.aspx?ID={f[0]}'][target='main']")?.TextContent);
        }
    }
}
