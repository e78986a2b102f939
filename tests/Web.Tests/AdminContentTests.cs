/*
 * Exercises the admin content pages end to end. Most tests log in with Browser.Admin, load a page
 * and post its form back through a named button or postback target. They then check both the
 * returned HTML and the rows that Db.Query reads straight from the database. Names get a random
 * suffix from Unique, so tests can share one database and rerun without clashing, and rows are
 * found again by that name through RowId and RowLink. Uploaded logos are checked on disk under
 * ComImg, while Account and Opens cover which power string lets an account open which page.
 */
using System.Security.Cryptography;
using System.Text;

namespace Web.Tests;

public class AdminContentTests
{
    /// <summary>
    /// Appends the first 8 hex digits of a new GUID, so a name such as 客户 gets 8 characters that an
    /// earlier run in the same database is unlikely to have used.
    /// </summary>
    static string Unique(string s) => s + Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Resolves the ComImg folder two levels above the folder that holds the database file; the
    /// file name passed in is whatever k_picurl stores.
    /// </summary>
    static string ComImg(string file) => Path.Combine(Path.GetDirectoryName(Db.File), "..", "..", "ComImg", file);
    /// <summary>
    /// Takes the first table row whose text contains the given text and returns the value of its ID
    /// checkbox; First throws when no row matches, which fails the test.
    /// </summary>
    static string RowId(Browser b, string text) =>
        b.Doc.QuerySelectorAll("tr").First(r => r.TextContent.Contains(text)).QuerySelector("input[name=ID]").GetAttribute("value");
    /// <summary>
    /// Matches an input whose name ends in $ followed by the id, for example $title, and returns
    /// that full generated name, so a grid row's edit box can be posted under the name the page
    /// gave it.
    /// </summary>
    static string EditBox(Browser b, string id) => b.Doc.QuerySelector($"input[name$='${id}']").GetAttribute("name");
    /// <summary>
    /// Returns the count as text, since Db.Query returns text; the where clause is pasted in as is,
    /// so callers quote string values themselves.
    /// </summary>
    static string Count(string table, string where) => Db.Query($"select count(*) from {table} where {where}");

    [Fact]
    public async Task CustomerIsAddedWithLogoSearchedEditedGivenANewLogoAndDeletedWithIt()
    {
        var b = await Browser.Admin();
        string name = Unique("客户");
        var fields = new Dictionary<string, string> { ["k_title"] = name, ["k_url"] = "http://a.example", ["k_address"] = "北京", ["k_fanwei"] = "制造", ["k_content"] = "<p>介绍</p>" };
        await b.Get("Ku_Add.aspx");
        // A .png name carrying bytes that are not a picture must be refused with a message before
        // anything is stored, which the count of zero below confirms.
        await b.Post(fields, "btnEdit", files: new() { ["file2"] = ("a.png", Encoding.UTF8.GetBytes("not a picture")) });
        Assert.Contains("上传的文件不是图片", b.Html);
        Assert.Equal("0", Count("Kehu", $"k_title='{name}'"));

        await b.Post(fields, "btnEdit", files: new() { ["file2"] = ("a.png", Img.Png()) });
        Assert.Contains("添加成功", b.Html);
        // k_picurl holds the stored file name, which must exist under ComImg once the add
        // succeeds.
        string logo = Db.Query($"select k_picurl from Kehu where k_title='{name}'");
        Assert.True(File.Exists(ComImg(logo)));

        await b.Get("Ku_Manage.aspx");
        // The search is a postback of lbtnSearch with the title box filled in; the unique name
        // must leave exactly one row, hence Assert.Single on the ID checkboxes.
        await b.Post(new() { ["txtTitle"] = name }, eventTarget: "lbtnSearch");
        Assert.Single(b.Doc.QuerySelectorAll("input[name=ID]"));
        string id = RowId(b, name);

        // RowLink gives the postback target of that row's 修改 link, and following it must land on
        // Ku_Up.aspx with the row's id and a form filled from the database.
        await b.Post(eventTarget: b.RowLink(name, "修改"));
        Assert.EndsWith("Ku_Up.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal("北京", b.Doc.GetElementById("k_address").GetAttribute("value"));
        await b.Post(new() { ["k_address"] = "上海", ["k_fanwei"] = "软件" }, "btnEdit");
        Assert.Contains("成功修改", b.Html);
        // Joining columns with || checks three at once; k_url was not in this post, so it must
        // keep the value the form was loaded with.
        Assert.Equal("上海|软件|http://a.example", Db.Query($"select k_address||'|'||k_fanwei||'|'||k_url from Kehu where id={id}"));

        // Button2 replaces only the logo: the new file gets another name, the old file must be
        // gone from disk and the new one present.
        await b.Post(button: "Button2", files: new() { ["file2"] = ("b.png", Img.Png()) });
        Assert.Contains("图片修改成功", b.Html);
        string logo2 = Db.Query($"select k_picurl from Kehu where id={id}");
        Assert.NotEqual(logo, logo2);
        Assert.False(File.Exists(ComImg(logo)));
        Assert.True(File.Exists(ComImg(logo2)));

        await b.Get("Ku_Manage.aspx");
        // Deleting through the checked ID also removes the customer's current logo file.
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Count("Kehu", $"id={id}"));
        Assert.False(File.Exists(ComImg(logo2)));
    }

    [Fact]
    public async Task FormsPostedWithoutLoginStoreAndChangeNothing()
    {
        // A customer and a culture row are made first so the Up pages below have real ids to post
        // against.
        var b = await Browser.Admin();
        string name = Unique("客户"), title = Unique("文化"), posted = Unique("匿名");
        await b.Get("Ku_Add.aspx");
        await b.Post(new() { ["k_title"] = name, ["k_address"] = "北京" }, "btnEdit", files: new() { ["file2"] = ("a.png", Img.Png()) });
        await b.Get("Culture_Add.aspx");
        await b.Post(new() { ["txtTitle"] = title }, "btnEdit");
        string ku = Db.Query($"select id from Kehu where k_title='{name}'"), culture = Db.Query($"select id from AboutUs where Title='{title}'");
        // Each page is first loaded by the logged-in browser, then its form is posted by
        // b.Stranger() instead, and the answer must carry no form.
        foreach (var (page, field) in new[] { ("Ku_Up.aspx?ID=" + ku, "k_address"), ("AboutUs_Add.aspx", "txtTitle"), ("Culture_Add.aspx", "txtTitle"), ("Culture_Up.aspx?ID=" + culture, "txtTitle") })
        {
            await b.Get(page);
            var visitor = b.Stranger();
            await visitor.Post(new() { [field] = posted }, "btnEdit");
            Assert.True(visitor.Doc.Forms.Length == 0, page);
        }
        await b.Get("Culture_Up.aspx?ID=" + culture);
        await (await Account("$2")).On(b).Post(new() { ["txtTitle"] = posted }, "btnEdit"); // logged in without power 0
        // None of the posts above may have written anything: no row carries the posted title, and
        // the customer address and culture title keep their first values.
        Assert.Equal("0", Count("AboutUs", $"Title='{posted}'"));
        Assert.Equal("北京", Db.Query($"select k_address from Kehu where id={ku}"));
        Assert.Equal(title, Db.Query($"select Title from AboutUs where id={culture}"));
        // A fresh Browser needs the admin/ prefix that pages reached after Browser.Admin() do
        // without.
        Assert.False(await Opens(new Browser(), "admin/HrAcc_Detail.aspx?ID=1"));
    }

    [Fact]
    public async Task JobOpeningIsAddedListedEditedAndDeleted()
    {
        var b = await Browser.Admin();
        string job = Unique("岗位");
        await b.Get("Hr_Add.aspx");
        await b.Post(new() { ["HrName"] = job, ["HrRequireNum"] = "3", ["HrAddress"] = "深圳", ["HrSalary"] = "面议", ["HrValidDate"] = "一个月", ["HrDetail"] = "<p>要求</p>" }, "btnAdd");
        Assert.Contains("添加成功", b.Html);

        await b.Get("Hr_Manage.aspx");
        string id = RowId(b, job);
        await b.Post(eventTarget: b.RowLink(job, "修改"));
        Assert.Equal("面议", b.Doc.GetElementById("HrSalary").GetAttribute("value"));
        // Only HrSalary is posted; the check below proves HrRequireNum and the HTML in HrDetail
        // are kept as stored.
        await b.Post(new() { ["HrSalary"] = "8000" }, "btnAdd");
        Assert.Contains("成功修改", b.Html);
        Assert.Equal("8000|3|<p>要求</p>", Db.Query($"select HrSalary||'|'||HrRequireNum||'|'||HrDetail from HrDemand where id={id}"));

        await b.Get("Hr_Manage.aspx");
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Count("HrDemand", $"id={id}"));
    }

    [Fact]
    public async Task ApplicationIsListedShownInFullAndDeleted()
    {
        var b = await Browser.Admin();
        string job = Unique("会计"), name = Unique("应聘");
        await b.Get("Hr_Add.aspx");
        await b.Post(new() { ["HrName"] = job, ["HrRequireNum"] = "1" }, "btnAdd");
        var visitor = new Browser();
        // The application is left by an anonymous visitor on the public addHracc.aspx page, given
        // the opening's id so it is tied to that job.
        await visitor.Get("addHracc.aspx?ID=" + Db.Query($"select id from HrDemand where HrName='{job}'"));
        await visitor.Post(new() { ["Name"] = name, ["Studydegree"] = "本科", ["Specialty"] = "财务", ["Phone"] = "13800000000", ["other"] = "备注" }, "Button2");

        await b.Get("HrAcc_Manage.aspx");
        string id = RowId(b, name);
        await b.Post(eventTarget: b.RowLink(name, "查看"));
        Assert.EndsWith("HrAcc_Detail.aspx?ID=" + id, b.Url.PathAndQuery);
        // The detail page must show the job name under Quarters, then the applicant's fields;
        // b.Text maps each element id to its shown text.
        Assert.Equal(new[] { job, name, "本科", "财务", "13800000000", "备注" },
            new[] { "Quarters", "Name", "Studydegree", "Specialty", "Phone", "other" }.Select(b.Text));
        Assert.NotEmpty(b.Text("AddDate"));

        await b.Get("HrAcc_Manage.aspx");
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Count("HrAccept", $"id={id}"));
    }

    [Fact]
    public async Task AboutUsPageIsAddedEditedInTheRowAndInFullAndDeleted()
    {
        var b = await Browser.Admin();
        string title = Unique("关于"), title2 = title + "改";
        await b.Get("AboutUs_Add.aspx");
        await b.Post(new() { ["txtTitle"] = title, ["EnTitle"] = "About", ["txtContent"] = "中文", ["EnContent"] = "English", ["orderid"] = "5" }, "btnEdit");
        Assert.Contains("添加成功", b.Html);
        // ifnull(classid,'') ends the joined string with an empty field, proving an about-us page
        // is stored with a null classid, unlike culture pages, which get 1.
        Assert.Equal("About|English|中文|5|", Db.Query($"select EnTitle||'|'||EnContent||'|'||Content||'|'||orderid||'|'||ifnull(classid,'') from AboutUs where Title='{title}'"));

        await b.Get("AboutUs.aspx");
        string id = RowId(b, title);
        await b.Post(eventTarget: b.RowLink(title, "编辑"));
        // The 编辑 link opens the row's inline editor, and EditBox finds its generated box names.
        // RowLink is given an empty text, relying on the row being edited to be the one that shows
        // 更新.
        await b.Post(new() { [EditBox(b, "title")] = title2, [EditBox(b, "orderid")] = "6" }, eventTarget: b.RowLink("", "更新"));
        Assert.Equal(title2 + "|6", Db.Query($"select Title||'|'||orderid from AboutUs where id={id}"));

        // The 修改 link opens the full form instead, filled from the stored row.
        await b.Post(eventTarget: b.RowLink(title2, "修改"));
        Assert.Equal("About", b.Doc.GetElementById("EnTitle").GetAttribute("value"));
        await b.Post(new() { ["EnContent"] = "New text" }, "btnEdit");
        Assert.Contains("修改成功", b.Html);
        Assert.Equal("New text", Db.Query($"select EnContent from AboutUs where id={id}"));

        await b.Get("AboutUs.aspx");
        // The row's own 删除 link deletes without any checkbox.
        await b.Post(eventTarget: b.RowLink(title2, "删除"));
        Assert.Equal("0", Count("AboutUs", $"id={id}"));

        // A second row with the same title is deleted through its checkbox and btnDel, and the
        // page label must then report the total left in the table.
        await b.Get("AboutUs_Add.aspx");
        await b.Post(new() { ["txtTitle"] = title, ["orderid"] = "5" }, "btnEdit");
        await b.Get("AboutUs.aspx");
        await b.Post(new() { ["ID"] = RowId(b, title) }, "btnDel");
        Assert.Equal("0", Count("AboutUs", $"Title='{title}'"));
        Assert.StartsWith($"共有：{Count("AboutUs", "1=1")}条记录", b.Text("lblPage"));
    }

    [Fact]
    public async Task CulturePageIsAddedListedApartFromAboutUsEditedAndDeleted()
    {
        var b = await Browser.Admin();
        string title = Unique("文化"), title2 = title + "改";
        await b.Get("Culture_Add.aspx");
        await b.Post(new() { ["txtTitle"] = title, ["txtContent"] = "团结", ["orderid"] = "0" }, "btnEdit");
        // Culture pages share the AboutUs table and are marked by classid 1.
        Assert.Equal("1", Db.Query($"select classid from AboutUs where Title='{title}'"));

        await b.Get("Culture_Manage.aspx");
        Assert.DoesNotContain("公司简介", b.Html);
        string id = RowId(b, title);
        await b.Post(eventTarget: b.RowLink(title, "编辑"));
        await b.Post(new() { [EditBox(b, "title")] = "" }, eventTarget: b.RowLink("", "更新"));
        Assert.Equal(title, Db.Query($"select Title from AboutUs where id={id}")); // empty title: not saved, row stays open
        await b.Post(new() { [EditBox(b, "title")] = title2, [EditBox(b, "orderid")] = "0" }, eventTarget: b.RowLink("", "更新"));
        Assert.Equal(title2, Db.Query($"select Title from AboutUs where id={id}"));

        await b.Post(eventTarget: b.RowLink(title2, "修改"));
        await b.Post(new() { ["txtContent"] = "奋进" }, "btnEdit");
        // A full edit through the 修改 form must keep classid at 1, so the page stays a culture
        // page.
        Assert.Equal("奋进|1", Db.Query($"select Content||'|'||classid from AboutUs where id={id}"));

        await b.Get("Culture_Manage.aspx");
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Count("AboutUs", $"id={id}"));
    }

    [Fact]
    public async Task LinkIsAddedEditedAndDeleted()
    {
        var b = await Browser.Admin();
        string title = Unique("链接");
        await b.Get("Link_Manage.aspx");
        await b.Post(new() { ["l_title"] = title, ["l_url"] = "http://l.example" }, "btnAdd");
        Assert.Contains("添加成功", b.Html);

        await b.Get("Link_Manage.aspx");
        string id = RowId(b, title);
        await b.Post(eventTarget: b.RowLink(title, "修改"));
        Assert.Equal(title, b.Doc.GetElementById("l_title").GetAttribute("value"));
        // In edit mode the add button is hidden and saving goes through btnUp.
        Assert.Null(b.Doc.GetElementById("btnAdd"));
        await b.Post(new() { ["l_url"] = "http://m.example" }, "btnUp");
        Assert.Equal("http://m.example", Db.Query($"select l_url from Link where id={id}"));

        // the last page holds just this link; deleting it there goes back a page and counts anew
        while (int.Parse(Count("Link", "1=1")) % 10 != 0)
        {
            await b.Get("Link_Manage.aspx");
            await b.Post(new() { ["l_title"] = Unique("链接"), ["l_url"] = "http://l.example" }, "btnAdd");
        }
        await b.Get("Link_Manage.aspx");
        await b.Post(new() { ["l_title"] = title + "末", ["l_url"] = "http://l.example" }, "btnAdd");
        await b.Get("Link_Manage.aspx");
        // Worked example: with 37 links the loop adds 3 to reach 40, and the extra link makes 41.
        // Then 41 / 10 + 1 = 5 is the page holding only that link, and posting Page1 with that
        // argument opens it.
        await b.Post(eventTarget: "Page1", eventArgument: (int.Parse(Count("Link", "1=1")) / 10 + 1).ToString());
        await b.Post(new() { ["ID"] = RowId(b, title + "末") }, "btnDel");
        // After the delete, the list must show the new total and a full page of 10 rows, the page
        // before the emptied one.
        Assert.StartsWith($"共有：{Count("Link", "1=1")}条记录", b.Text("lblPage"));
        Assert.Equal(10, b.Doc.QuerySelectorAll("input[name=ID]").Length);
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Count("Link", $"id={id}"));
    }

    /// <summary>
    /// Creates an account with the given power string, such as $2, and logs it in. The password is
    /// stored as the uppercase hex MD5 that Convert.ToHexString gives for pw, which the login must
    /// then accept.
    /// </summary>
    static async Task<Browser> Account(string power)
    {
        // Admin_Manage.aspx writes accounts; made here directly.
        string user = Unique("u");
        string hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("pw")));
        Db.Query($"insert into Admin(UserName,Password,Power) values('{user}','{hash}','{power}')");
        return await Browser.Admin(user, "pw");
    }

    /// <summary>
    /// Loads a page and reports whether it opened. A refused page starts with the script that sends
    /// the parent frame to Login.aspx and must carry no form, while an opened page must carry one.
    /// </summary>
    static async Task<bool> Opens(Browser b, string page)
    {
        await b.Get(page);
        bool refused = b.Html.StartsWith("<script>window.parent.location.href='Login.aspx';</script>");
        Assert.Equal(refused, b.Doc.Forms.Length == 0);
        return !refused;
    }

    [Fact]
    public async Task PagesAreRefusedWithoutTheirPower()
    {
        // Power $2 opens the customer, job and application pages and power $1 opens AboutUs.aspx;
        // each is refused what the other may open, and $2 is also refused the culture and link
        // pages.
        var jobs = await Account("$2");
        var about = await Account("$1");
        foreach (var p in new[] { "Ku_Manage.aspx", "Hr_Manage.aspx", "HrAcc_Manage.aspx" })
        {
            Assert.True(await Opens(jobs, p), p);
            Assert.False(await Opens(about, p), p);
        }
        Assert.True(await Opens(about, "AboutUs.aspx"));
        Assert.False(await Opens(jobs, "AboutUs.aspx"));
        foreach (var p in new[] { "Culture_Manage.aspx", "Link_Manage.aspx" })
            Assert.False(await Opens(jobs, p), p);
        // Without a login the customer list is refused as well.
        Assert.False(await Opens(new Browser(), "admin/Ku_Manage.aspx"));
    }
}
