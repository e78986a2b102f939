/*
 * Exercises the public content pages against rows seeded through admin pages. These are the about
 * and English about pages, the announcement, the song and culture pages, customers, products,
 * detail pages asked for a missing id, and the index's forum login. Each test builds a unique name
 * with Unique, adds it as admin and finds its id with Db.Query. It then checks the row in the HTML
 * of an anonymous browser. Between cuts a slice of the raw HTML, so a link can be checked inside
 * one block instead of anywhere on the page.
 */
namespace Web.Tests;

/// <summary>Public about-us, announcement, song, culture, customer and product pages, and their side controls.</summary>
public class PublicPagesTests
{
    /// <summary>
    /// Appends the first eight hex characters of a new GUID.
    /// </summary>
    static string Unique(string s) => s + Guid.NewGuid().ToString("N")[..8];

    /// <summary>HTML between two markers of the current page.</summary>
    static string Between(Browser b, string from, string to)
    {
        // j is searched from just after i, so the end marker must follow the start marker. If
        // either marker is missing, an index is -1 and the slice fails.
        int i = b.Html.IndexOf(from, StringComparison.Ordinal), j = b.Html.IndexOf(to, i + 1, StringComparison.Ordinal);
        return b.Html[i..j];
    }

    static async Task<string> AddProClass(Browser b, string name)
    {
        // Loads the category page and opens the add form with btnAdd1. It then saves the name
        // under parent 1 and returns the new id, found by name.
        await b.Get("Pro_Class.aspx");
        await b.Post(button: "btnAdd1");
        await b.Post(new() { ["ddlClass"] = "1", ["txtClassnameAdd"] = name }, "btnAdd");
        return Db.Query($"select id from ProClass where classname='{name}'");
    }

    [Fact]
    public async Task AboutPageShowsTheChosenRowProductFeaturesListCategoriesEnglishShowsEnglish()
    {
        var a = await Browser.Admin();
        string title = Unique("关于"), en = Unique("About"), cls = await AddProClass(a, Unique("类别"));
        await a.Get("AboutUs_Add.aspx");
        await a.Post(new() { ["txtTitle"] = title, ["txtContent"] = "<p>中文内容</p>", ["EnTitle"] = en, ["EnContent"] = "<p>English text</p>", ["orderid"] = "3" }, "btnEdit");
        string id = Db.Query($"select id from AboutUs where Title='{title}'");

        var b = new Browser();
        // Without id, the page shows the company profile and hides the product category block with
        // display:none.
        await b.Get("About.aspx");
        Assert.Equal("公司简介", b.Text("Title"));
        Assert.NotNull(b.Doc.GetElementById("aboutmenu"));
        Assert.Contains("style=\"display:none\"", b.Html);

        await b.Get("About.aspx?id=" + id);
        Assert.Equal(title, b.Text("Title"));
        Assert.Contains("<p>中文内容</p>", b.Html);

        // id 8: the product features, with the product categories shown and the about menu hidden
        await b.Get("About.aspx?id=8");
        Assert.Equal("产品特点", b.Text("Title"));
        // An empty display style means the product category block is shown.
        Assert.Contains("style=\"display:\"", b.Html);
        Assert.Contains($"href=\"ProShow.aspx?id={cls}\"", b.Html);
        Assert.Null(b.Doc.GetElementById("aboutmenu"));

        await b.Get("EnAbout.aspx?id=" + id);
        Assert.Equal(en, b.Text("Title"));
        Assert.Contains("<p>English text</p>", b.Html);
        // Without id, the English page falls back to the About Us row.
        await b.Get("EnAbout.aspx");
        Assert.Equal("About Us", b.Text("Title"));
    }

    [Fact]
    public async Task AnnouncementShowsTheNoticeFromSiteSettingsWithNewsCategories()
    {
        var a = await Browser.Admin();
        string title = Unique("公告");
        await a.Get("Site_Config.aspx");
        // btnSite saves the notice title and content in the site settings, and GG.aspx shows them
        // from there.
        await a.Post(new() { ["txtTitle"] = title, ["txtContent"] = "<p>公告内容</p>" }, "btnSite");
        var b = new Browser();
        await b.Get("GG.aspx");
        Assert.Equal(title, b.Text("n_title"));
        // The content is written raw inside the n_content span.
        Assert.Contains("<span id=\"n_content\"><p>公告内容</p></span>", b.Html);
        Assert.Contains("<title>" + Db.Query("select site_title from site_config") + "</title>", b.Html);
        Assert.Contains("<a href=\"News.aspx?id=9\">公司新闻</a>", b.Html);
        Assert.Contains("<a href=\"News.aspx?id=10\">行业新闻</a>", b.Html);
    }

    [Fact]
    public async Task SongAndCulturePageWithTheCultureList()
    {
        var b = new Browser();
        await b.Get("Song.aspx");
        Assert.Equal("企业之歌", b.Text("Title"));

        var a = await Browser.Admin();
        string title = Unique("文化");
        await a.Get("Culture_Add.aspx");
        await a.Post(new() { ["txtTitle"] = title, ["txtContent"] = "<p>文化内容</p>", ["orderid"] = "1" }, "btnEdit");
        string id = Db.Query($"select id from AboutUs where Title='{title}'");

        await b.Get("CultureA.aspx?id=" + id);
        Assert.Equal(title, b.Text("Title"));
        Assert.Contains("<p>文化内容</p>", b.Html);
        // The culture side list, between id="cult" and the next closing div, must link the new
        // row.
        Assert.Contains($"<a href=\"CultureA.aspx?id={id}\">{title}</a>", Between(b, "id=\"cult\"", "</div>"));

        // no id: the first culture row
        await b.Get("CultureA.aspx");
        // The first culture row is the AboutUs row with a classid and the lowest id.
        Assert.Equal(Db.Query("select Title from AboutUs where classid is not null order by id limit 1"), b.Text("Title"));
    }

    [Fact]
    public async Task CustomersListAllAndTheNewestSixAndOneInFull()
    {
        var a = await Browser.Admin();
        // Seven customers are added, so the newest six leave out names[0].
        var names = Enumerable.Range(0, 7).Select(i => Unique("客户")).ToList();
        foreach (var n in names)
        {
            await a.Get("Ku_Add.aspx");
            // Each customer is posted with a picture upload in file2.
            await a.Post(new() { ["k_title"] = n, ["k_url"] = "http://c.example", ["k_address"] = "上海", ["k_fanwei"] = "零售", ["k_content"] = "<p>客户介绍</p>" },
                "btnEdit", files: new() { ["file2"] = ("c.png", Img.Png()) });
        }
        var ids = names.Select(n => Db.Query($"select id from Kehu where k_title='{n}'")).ToList();

        var b = new Browser();
        await b.Get("Company.aspx");
        // newest is the HTML between the two headings. all is everything from the second heading
        // on.
        string newest = Between(b, "最新客户", "合作客户"), all = b.Html[b.Html.IndexOf("合作客户", StringComparison.Ordinal)..];
        Assert.DoesNotContain(names[0], newest);
        Assert.All(names.Skip(1), n => Assert.Contains(n, newest));
        // The whole page must hold exactly six li elements under ul.
        Assert.Equal(6, b.Doc.QuerySelectorAll("ul li").Length);
        Assert.All(ids, id => Assert.Contains($"href=\"ComDetail.aspx?id={id}\"", all));

        await b.Get("ComDetail.aspx?id=" + ids[0]);
        Assert.Equal(names[0], b.Text("k_title"));
        Assert.Equal("http://c.example|上海|零售", $"{b.Text("k_url")}|{b.Text("k_address")}|{b.Text("k_fanwei")}");
        Assert.Contains("<p>客户介绍</p>", b.Html);
        // The picture is served from ComImg/ under its stored file name.
        Assert.Contains("<img src=\"ComImg/" + Db.Query($"select k_picurl from Kehu where id={ids[0]}") + "\"", b.Html);

        await b.Get("ComDetail.aspx");
        Assert.Contains("alert('获取参数错误！')", b.Html);
    }

    [Fact]
    public async Task ProductsListedByCategoryAndOneInFullCountsItsHits()
    {
        var a = await Browser.Admin();
        string cname = Unique("产品类"), t = Unique("产品"), cls = await AddProClass(a, cname);
        await a.Get("Pro_Add.aspx");
        await a.Post(new() { ["Title"] = t, ["txtContent"] = "<p>产品介绍</p>", ["price"] = "88", ["ddlClass"] = cls, ["hits"] = "0", ["is_top"] = "False", ["is_show"] = "True" },
            "btnEdit", files: new() { ["file2"] = ("p.png", Img.Png()) });
        string id = Db.Query($"select id from ProInfo where title='{t}'");
        string other = await AddProClass(a, Unique("产品类"));
        await a.Get("Pro_Add.aspx");
        // The second product goes into another category, so the list filtered by cls must show
        // only the first product.
        await a.Post(new() { ["Title"] = t + "另", ["price"] = "1", ["ddlClass"] = other },
            "btnEdit", files: new() { ["file2"] = ("p.png", Img.Png()) });

        var b = new Browser();
        await b.Get("ProShow.aspx");
        Assert.Equal("所有产品", b.Text("classname"));
        Assert.Contains($"<a href=\"ProShow.aspx?id={cls}\">{cname}</a>", b.Html);
        // The all-products list shows each product link followed by its price.
        Assert.Contains($"<a href=\"ProDetail.aspx?id={id}\">{t}</a> 88", b.Html);
        await b.Get("ProShow.aspx?id=" + cls);
        Assert.Equal(cname, b.Text("classname"));
        Assert.Equal(new[] { t }, b.Doc.QuerySelectorAll("a[href^='ProDetail.aspx']").Select(l => l.TextContent));

        await b.Get("ProDetail.aspx?id=" + id);
        Assert.Equal(t, b.Text("k_title"));
        Assert.Equal("88", b.Text("k_price"));
        // The shown hits are the count before this view. After the two loads the database holds 2.
        Assert.Equal("0", b.Text("k_hits"));
        Assert.Contains("<p>产品介绍</p>", b.Html);
        Assert.Contains($"<a href='ProShow.aspx?id={cls}'>{cname}</a>", b.Html);
        Assert.Contains("<img src=\"SYImg/" + Db.Query($"select p_pic from ProInfo where id={id}") + "\"", b.Html);
        await b.Get("ProDetail.aspx?id=" + id);
        Assert.Equal("1", b.Text("k_hits"));
        Assert.Equal("2", Db.Query($"select hits from ProInfo where id={id}"));
    }

    [Fact]
    public async Task DetailPagesAnswerAnIdWithNoRowWithAMessage()
    {
        var b = new Browser();
        // An id with no row makes each detail page answer with the same alert and a step back in
        // history.
        foreach (var page in new[] { "About", "EnAbout", "ComDetail", "ProDetail", "NewsDetail", "CauseDetail", "MediaDetail", "CultureD" })
        {
            await b.Get(page + ".aspx?id=999999");
            Assert.Contains("alert('获取参数错误！');history.go(-1);", b.Html);
        }
    }

    [Fact]
    public async Task IndexShowsNewsCategoriesAndTheForumLoginOpensTheForumWithNameAndPassword()
    {
        var b = new Browser();
        await b.Get("index.aspx");
        Assert.Contains("<a href=\"News.aspx?id=9\">公司新闻</a>", Between(b, "id=\"newsclass\"", "</div>"));
        // No window.open script may be present before the login post.
        Assert.DoesNotContain("window.open", b.Html);
        // the button only registers the script; the page itself never calls the forum
        await b.Post(new() { ["login1_username"] = "张三", ["login1_password"] = "pw1" }, "login1_ImageButton1");
        // The user name is URL-encoded as UTF-8 bytes in lower-case hex.
        Assert.Contains("window.open('http://www.portal.example/bbs/login.asp?action=chk&username=%e5%bc%a0%e4%b8%89&password=pw1');", b.Html);
        await b.Post(new() { ["login1_username"] = "o'k&x", ["login1_password"] = "p w" }, "login1_ImageButton1");
        // The quote and ampersand become %27 and %26 and the space becomes +, as form-style URL
        // encoding does.
        Assert.Contains("username=o%27k%26x&password=p+w');", b.Html);
    }
}
