/*
 * Drives the public job and message-board pages with a scripted browser, seeding rows through
 * admin and public forms and checking both the rendered HTML and the database. Run is a
 * six-character suffix fixed for the class's lifetime, so titles stay unique among tests sharing
 * one database. AddJob and LeaveMessage are the seeding helpers. Paging tests add one old row,
 * wait over a second, then add ten newer rows. Page 1 of ten then shows only the new rows, and the
 * old one falls to page 2.
 */
using System.Diagnostics;

namespace Web.Tests;

public class PublicJobsAndMessagesTests
{
    static readonly string Run = Guid.NewGuid().ToString("N")[..6];

    /// <summary>
    /// Needs an admin browser. It loads Hr_Add.aspx first so the post goes to that page's form. It
    /// then asserts exactly one row has this name, so names must be unique.
    /// </summary>
    static async Task AddJob(Browser admin, string name)
    {
        await admin.Get("Hr_Add.aspx");
        await admin.Post(new() { ["HrName"] = name, ["HrRequireNum"] = "2", ["HrAddress"] = "北京", ["HrSalary"] = "面议", ["HrValidDate"] = "30天", ["HrDetail"] = "<b>要求" + name + "</b>" }, "btnAdd");
        Assert.Equal("1", Db.Query($"select count(*) from HrDemand where HrName='{name}'"));
    }

    /// <summary>
    /// Uses a fresh anonymous browser and submits the message form through the LinkButton1
    /// postback. It returns the HTML of the page that answers.
    /// </summary>
    static async Task<string> LeaveMessage(string title)
    {
        var b = new Browser();
        await b.Get("Message.aspx");
        await b.Post(new() { ["MsgTitle"] = title, ["UName"] = "访客", ["email"] = "a@b.example", ["other"] = "QQ 123", ["txtMessage"] = "内容" + title }, eventTarget: "LinkButton1");
        return b.Html;
    }

    [Fact]
    public async Task JobListShowsNewestFirstAndPagesByTen()
    {
        var admin = await Browser.Admin();
        await admin.Get("Main.aspx");
        string old = "旧职位" + Run;
        await AddJob(admin, old);
        // The pause keeps the old job's time distinct from the ten new ones, even at one-second
        // resolution.
        await Task.Delay(1100);
        var fresh = Enumerable.Range(1, 10).Select(i => $"新职位{Run}-{i}-").ToList();
        foreach (var n in fresh) await AddJob(admin, n);

        var b = new Browser();
        await b.Get("HrDemand.aspx");
        int total = int.Parse(Db.Query("select count(*) from HrDemand"));
        // The page count is the ceiling of total/10, for example 23 rows gives (23+9)/10 = 3
        // pages.
        Assert.Equal($"共有：{total}条信息，第：1/{(total + 9) / 10}页", b.Text("lblPage"));
        // Page 1 must show exactly ten apply links, one per job.
        Assert.Equal(10, b.Doc.QuerySelectorAll("a[href^='addHracc.aspx?ID=']").Length);
        Assert.All(fresh, n => Assert.Contains(n, b.Html));
        Assert.DoesNotContain(old, b.Html);
        // The job detail is rendered as raw HTML in the list, so the bold tags appear unescaped.
        Assert.Contains("<b>要求" + fresh[0] + "</b>", b.Html);

        // Finds the postback target of the pager link labelled 2 inside the Page1 element and
        // fires it with argument 2, as clicking the link would.
        await b.Post(eventTarget: b.PostBackTarget("2", "id=\"Page1\""), eventArgument: "2");
        Assert.StartsWith($"共有：{total}条信息，第：2/", b.Text("lblPage"));
        Assert.Contains(old, b.Html);
        Assert.DoesNotContain(fresh[0], b.Html);
        string id = Db.Query($"select id from HrDemand where HrName='{old}'");
        Assert.NotNull(b.Doc.QuerySelector($"a[href='addHracc.aspx?ID={id}']"));
    }

    [Fact]
    public async Task ApplyingStoresTheApplicationShownInTheAdminList()
    {
        var admin = await Browser.Admin();
        await admin.Get("Main.aspx");
        string job = "应聘岗位" + Run, person = "张三" + Run;
        await AddJob(admin, job);
        string id = Db.Query($"select id from HrDemand where HrName='{job}'");

        var b = new Browser();
        await b.Get("addHracc.aspx?ID=" + id);
        Assert.Equal(job, b.Text("Quarters"));
        // Quarters and HrID are not posted. The test expects them to come from the job named by
        // the query's ID.
        await b.Post(new() { ["Name"] = person, ["Studydegree"] = "本科", ["Specialty"] = "计算机", ["Phone"] = "13800000000", ["other"] = "备注" }, "Button2");
        Assert.Contains("alert('我们将尽快与您取得联系！');location.href='HrDemand.aspx';", b.Html);
        // Db.Query returns the columns joined by '|'. substr keeps only the date part of Adddate
        // so it can be compared with today.
        Assert.Equal($"{job}|{id}|本科|计算机|13800000000|备注|{DateTime.Now:yyyy-MM-dd}",
            Db.Query($"select Quarters,HrID,Studydegree,Specialty,Phone,other,substr(Adddate,1,10) from HrAccept where Name='{person}'"));

        await admin.Get("HrAcc_Manage.aspx");
        Assert.Contains(person, admin.Html);

        // Applied from an admin session, the insert is also written to the admin log under its table.
        await admin.Get("../addHracc.aspx?ID=" + id);
        await admin.Post(new() { ["Name"] = "管理员" + Run, ["Studydegree"] = "硕士", ["Specialty"] = "管理", ["Phone"] = "1" }, "Button2");
        Assert.Contains("我们将尽快与您取得联系！", admin.Html);
        // Only log rows from the last minute are counted, so entries from earlier runs don't
        // match. Exactly one add on HrAccept is expected.
        Assert.Equal("1", Db.Query($"select count(*) from [Log] where Action='添加' and TableName='HrAccept' and updatetime>='{DateTime.Now.AddMinutes(-1):yyyy-MM-dd HH:mm:ss}'"));

        var noId = new Browser();
        // Without ID, the page answers with an alert and a step back in history instead of the
        // form.
        await noId.Get("addHracc.aspx");
        Assert.Contains("alert('获取参数错误！');history.go(-1);", noId.Html);
    }

    [Fact]
    public async Task HrAcceptButtonAnswersAsItsCodeSays()
    {
        var b = new Browser();
        await b.Get("HrAccept.aspx");
        // Posts Button2 with no fields and expects the page's script to alert 'c'.
        await b.Post(button: "Button2");
        Assert.Contains("alert('c');", b.Html);
    }

    [Fact]
    public async Task LeavingAMessageStoresItUnapprovedAndGoesOnWhenMailFails()
    {
        string title = "留言" + Run;
        // The stopwatch bounds the whole post at 20 seconds, so a failing mail send must not hold
        // the response longer.
        var clock = Stopwatch.StartNew();
        string html = await LeaveMessage(title);
        Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "mail send held the page " + clock.Elapsed);
        Assert.Contains("alert('我们将尽快回复你的留言！');location.href='MsgList.aspx';", html);
        // is_check 0 marks the stored message as unapproved, and the public list below must leave
        // it out.
        Assert.Equal($"访客|a@b.example|QQ 123|内容{title}|0|{DateTime.Now:yyyy-MM-dd}",
            Db.Query($"select username,email,other,message,is_check,substr(inputdate,1,10) from Message where MsgTitle='{title}'"));
        var list = new Browser();
        await list.Get("MsgList.aspx");
        Assert.DoesNotContain(title, list.Html);
    }

    [Fact]
    public async Task MessageListShowsOnlyApprovedNewestFirstAndPagesByTen()
    {
        string old = $"板{Run}旧";
        await LeaveMessage(old);
        // The pause keeps the old message's time distinct from the newer ones.
        await Task.Delay(1100);
        var fresh = Enumerable.Range(1, 10).Select(i => $"板{Run}新{i}-").ToList();
        foreach (var t in fresh) await LeaveMessage(t);
        // This message is never approved, so it must appear on neither page.
        string hidden = $"板{Run}未审";
        await LeaveMessage(hidden);

        var admin = await Browser.Admin();
        await admin.Get("Message.aspx");
        // group_concat yields a comma-separated list of ids for every seeded message except the
        // hidden one. Posting that list in ID with btnCheck approves them all at once.
        string ids = Db.Query($"select group_concat(id) from Message where MsgTitle like '板{Run}%' and MsgTitle<>'{hidden}'");
        await admin.Post(new() { ["ID"] = ids }, "btnCheck");

        var b = new Browser();
        await b.Get("MsgList.aspx");
        // Approved messages have is_check -1, and their count is the total the pager label shows.
        string total = Db.Query("select count(*) from Message where is_check=-1");
        Assert.Contains($"共{total}条 第1/", b.Text("Page1"));
        Assert.All(fresh, t => Assert.Contains(t, b.Html));
        Assert.DoesNotContain(old, b.Html);
        Assert.DoesNotContain(hidden, b.Html);

        // Reaches page 2 through the pager's next-page link, posting argument 2.
        await b.Post(eventTarget: b.PostBackTarget("下一页", "id=\"Page1\""), eventArgument: "2");
        Assert.Contains($"共{total}条 第2/", b.Text("Page1"));
        Assert.Contains(old, b.Html);
        Assert.DoesNotContain(fresh[0], b.Html);
        Assert.DoesNotContain(hidden, b.Html);
    }
}
