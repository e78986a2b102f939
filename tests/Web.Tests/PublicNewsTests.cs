/*
 * Checks the public news, case, media and culture pages. Articles are seeded through the admin add
 * form or by direct inserts. Expected builds a reference list with SQL over NewsInfo, newest first
 * by updatetime with limit and offset. Titles reads link texts from the page. CheckPaging compares
 * the two on page 1 and again on page 2 after the pager postback. Titles carry a GUID so rows left
 * by other tests never match.
 */
namespace Web.Tests;

public class PublicNewsTests
{
    /// <summary>Adds articles through admin/News_Add.aspx; returns the id of the last one.</summary>
    static async Task<string> Add(int classid, string content, params string[] titles)
    {
        // Each call opens its own admin session, loads the add page once and reposts its form for
        // every title.
        var b = await Browser.Admin();
        await b.Get("News_Add.aspx");
        foreach (var t in titles)
        {
            await b.Post(new() { ["ddlClass"] = classid.ToString(), ["Title"] = t, ["Content"] = content }, "btnEdit");
            Assert.Contains("成功添加", b.Html);
        }
        // titles[^1] is the last title. max(id) picks the newest row should that title exist more
        // than once.
        return Db.Query($"select max(id) from NewsInfo where title='{titles[^1]}'");
    }

    /// <summary>
    /// For example, Many("公司", 2) gives two titles, each made of the prefix, a 32-character GUID
    /// and then -1 or -2.
    /// </summary>
    static string[] Many(string prefix, int n) => Enumerable.Range(1, n).Select(i => $"{prefix}{Guid.NewGuid():N}-{i}").ToArray();

    /// <summary>
    /// Trimmed text of every element matching the selector, in page order.
    /// </summary>
    static List<string> Titles(Browser b, string selector) => b.Doc.QuerySelectorAll(selector).Select(a => a.TextContent.Trim()).ToList();

    /// <summary>
    /// Db.Query returns one title per line, and empty lines are dropped, so no rows gives an empty
    /// list. For example, page 2 with size 10 uses offset 10.
    /// </summary>
    static List<string> Expected(string where, int page, int size = 10) =>
        Db.Query($"select title from NewsInfo where {where} order by updatetime desc limit {size} offset {(page - 1) * size}").Split('\n', StringSplitOptions.RemoveEmptyEntries).ToList();

    /// <summary>Page 1 then, through the pager's link "2", page 2: the rows of each page newest first and the label's counts.</summary>
    static async Task CheckPaging(Browser b, string where, string selector, string pager, string label, bool pages = true)
    {
        // More than ten rows are needed so a page 2 exists.
        int n = int.Parse(Db.Query($"select count(*) from NewsInfo where {where}"));
        Assert.True(n > 10);
        // For n=23 and p=2, the label is '共:23条信息 第:2/3页'. With pages false, only the count part
        // is expected.
        string Label(int p) => $"共:{n}条信息" + (pages ? $" 第:{p}/{(n + 9) / 10}页" : "");
        Assert.Equal(Expected(where, 1), Titles(b, selector));
        Assert.Equal(Label(1), b.Text(label));
        // Posts back the link labelled 2 inside the given pager element, with argument 2.
        await b.Post(null, null, b.PostBackTarget("2", $"id=\"{pager}\""), "2");
        Assert.Equal(Expected(where, 2), Titles(b, selector));
        Assert.Equal(Label(2), b.Text(label));
    }

    [Fact]
    public async Task NewsWithoutIdShowsSevenNewestOfCompanyAndIndustryNewsAndTheCategoriesUnder2()
    {
        // Dated rows (no page sets a date): the newest seven of category 10 by date, not by insertion order.
        var days = new[] { "2095-03-01", "2095-01-01", "2095-08-01", "2095-02-01", "2095-05-01", "2095-07-01", "2095-04-01", "2095-06-01" };
        // Class 10 gets eight dated rows, so the oldest, 2095-01-01, falls outside the seven
        // shown.
        Db.Query(string.Join(";", days.Select(d => $"insert into NewsInfo(title,content,classid,author,UpdateTime,hits,is_top,is_show) values('行业{d}','x',10,'a','{d} 08:00:00',0,0,-1)")));
        string company = Many("公司", 1)[0];
        await Add(9, "x", company);
        var b = new Browser();
        await b.Get("News.aspx");
        Assert.Equal("所有新闻", b.Text("classname"));
        // The first two category links must be company news (class 9) and industry news (class
        // 10), in that order.
        Assert.Equal(new[] { "公司新闻", "行业新闻" }, Titles(b, "a[href^='News.aspx?id=']").Take(2));
        // Each ul under #newest is one list of link texts. The first is class 9 and the second is
        // class 10.
        var lists = b.Doc.QuerySelectorAll("#newest ul").Select(u => u.QuerySelectorAll("a").Select(a => a.TextContent).ToList()).ToList();
        Assert.Equal(Expected("classid=9", 1, 7), lists[0]);
        Assert.Equal(days.OrderByDescending(d => d).Take(7).Select(d => "行业" + d), lists[1]);
        // With no id, the paged #list block is hidden.
        Assert.Contains("display:none", b.Doc.GetElementById("list").GetAttribute("style"));
    }

    [Fact]
    public async Task NewsCategoryListsItsArticlesNewestFirstWithPagerAndCounts()
    {
        // Eleven articles make sure the category has a second page.
        await Add(9, "x", Many("公司", 11));
        var b = new Browser();
        await b.Get("News.aspx?id=9");
        Assert.Equal("公司新闻", b.Text("classname"));
        await CheckPaging(b, "classid=9", "#list li a", "Page1", "lblPage");
    }

    [Fact]
    public async Task NewsDetailShowsTheArticleLinksItsCategoryAndCountsHits()
    {
        string title = Many("详情", 1)[0];
        // The content holds markup, to check that the page renders it as HTML.
        string id = await Add(10, "<p>正文<b>加粗</b></p>", title);
        var b = new Browser();
        await b.Get("NewsDetail.aspx?id=" + id);
        Assert.Equal(title, b.Text("n_title"));
        Assert.Equal("admin", b.Text("n_author"));
        Assert.Contains("<b>加粗</b>", b.Doc.GetElementById("n_content").InnerHtml);
        // The shown hits are read before this view is counted: 0 on the first load and 1 on the
        // second. The database holds 2 afterwards.
        Assert.Equal("0", b.Text("n_hits"));
        Assert.Equal("News.aspx?id=10", b.Doc.QuerySelector("#classname a").GetAttribute("href"));
        Assert.Equal("行业新闻", b.Text("classname"));
        await b.Get("NewsDetail.aspx?id=" + id);
        Assert.Equal("1", b.Text("n_hits"));
        Assert.Equal("2", Db.Query("select hits from NewsInfo where id=" + id));

        // Without id, the page alerts a parameter error.
        await b.Get("NewsDetail.aspx");
        Assert.Contains("alert('获取参数错误！')", b.Html);
    }

    [Fact]
    public async Task CauseListsCategory11AndItsSubcategoriesPagedAndOneInFull()
    {
        // A subcategory of 11 made through admin/News_Class.aspx: its articles count under 11 (nested set).
        var admin = await Browser.Admin();
        await admin.Get("News_Class.aspx");
        // btnAdd1 opens the add-category form. btnAdd then saves the new subcategory under parent
        // 11.
        await admin.Post(null, "btnAdd1");
        string sub = Many("案例子类", 1)[0];
        await admin.Post(new() { ["ddlClass"] = "11", ["txtClassnameAdd"] = sub }, "btnAdd");
        string subId = Db.Query($"select id from NewsClass where classname='{sub}'");
        await Add(11, "x", Many("案例", 10));
        string subTitle = Many("子类案例", 1)[0];
        string subArticle = await Add(int.Parse(subId), "子类正文", subTitle);

        var b = new Browser();
        await b.Get("Cause.aspx");
        Assert.Equal("所有信息", b.Text("classname"));
        Assert.Contains($"<a href=\"Cause.aspx?id={subId}\">{sub}</a>", b.Html);
        // Ids of 11 and its direct children, one per line. They are joined into an in-list, so the
        // expected rows include the subcategory's article.
        var ids = Db.Query("select id from NewsClass where id=11 or fid=11").Split('\n');
        await CheckPaging(b, $"classid in ({string.Join(",", ids)})", "a[href^='CauseDetail.aspx']", "Page1", "lblPage");

        await b.Get("Cause.aspx?id=" + subId);
        Assert.Equal(sub, b.Text("classname"));
        Assert.Equal(new[] { subTitle }, Titles(b, "a[href^='CauseDetail.aspx']"));
        await b.Get("CauseDetail.aspx?id=" + subArticle);
        Assert.Equal(subTitle, b.Text("n_title"));
        Assert.Equal("子类正文", b.Text("n_content"));
    }

    [Fact]
    public async Task MediaListsCategory13PagedAndOneInFull()
    {
        // id is the last of the eleven media articles.
        string id = await Add(13, "媒体正文", Many("媒体", 11));
        var b = new Browser();
        await b.Get("Media.aspx");
        await CheckPaging(b, "classid=13", "a[href^='MediaDetail.aspx']", "Page1", "lblPage");
        await b.Get("MediaDetail.aspx?id=" + id);
        Assert.Equal(Db.Query("select title from NewsInfo where id=" + id), b.Text("n_title"));
        Assert.Equal("媒体正文", b.Text("n_content"));
    }

    [Fact]
    public async Task CultureShowsPicturesAndTheTwoPagedListsAsIdSelects()
    {
        var admin = await Browser.Admin();
        await admin.Get("Pic_Add.aspx");
        string pic = Many("文化图", 1)[0];
        // Uploads a generated PNG as file2 into picture class 3. pic_url holds the file name the
        // page then serves under SYImg/.
        await admin.Post(new() { ["Title"] = pic, ["link_url"] = "http://example.com/", ["ddlClass"] = "3" }, "btnEdit", files: new() { ["file2"] = ("a.png", Img.Png()) });
        string url = Db.Query($"select pic_url from PicInfo where title='{pic}'");
        string activity = await Add(7, "活动正文", Many("活动", 1));
        await Add(8, "x", Many("风采", 11));

        var b = new Browser();
        await b.Get("Culture.aspx");
        Assert.Equal(pic, b.Doc.QuerySelector($"img[src='SYImg/{url}']").GetAttribute("alt"));
        // UpdatePanel1 shows class 7 and UpdatePanel2 shows class 8. Each is paged on its own, and
        // paging the second must leave the first on its page 1.
        Assert.Equal(Expected("classid=7", 1), Titles(b, "#UpdatePanel1 a[href^='CultureD.aspx']"));
        // With pages false, lblPage2 carries only the count, with no page numbers.
        await CheckPaging(b, "classid=8", "#UpdatePanel2 a[href^='CultureD.aspx']", "Page2", "lblPage2", false);
        Assert.Equal(Expected("classid=7", 1), Titles(b, "#UpdatePanel1 a[href^='CultureD.aspx']"));

        // With an id, only that class's panel renders, and it shows up to 18 rows instead of 10.
        await b.Get("Culture.aspx?id=7");
        Assert.Null(b.Doc.GetElementById("UpdatePanel2"));
        Assert.Equal(Expected("classid=7", 1, 18), Titles(b, "#UpdatePanel1 a[href^='CultureD.aspx']"));
        await b.Get("Culture.aspx?id=8");
        Assert.Null(b.Doc.GetElementById("UpdatePanel1"));
        Assert.Equal(Expected("classid=8", 1, 18), Titles(b, "#UpdatePanel2 a[href^='CultureD.aspx']"));

        await b.Get("CultureD.aspx?id=" + activity);
        Assert.Equal("活动正文", b.Text("n_content"));
        // The detail page's classname shows the name of category 7.
        Assert.Equal("文化活动", b.Text("classname"));
    }
}
