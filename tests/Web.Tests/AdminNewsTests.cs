/*
 * Drives the news admin pages through Browser and checks what they leave in the database through
 * Db. AddCategory, AddArticle and ListRow wrap the page steps the tests repeat. Unique gives each
 * run fresh names, so rows that earlier runs left in the shared database do not match. The
 * category tests check that the NewsClass left_value and right_value columns still form a nested
 * set after adds, renames and deletes. The article tests check how titles, flags, categories and
 * times are stored and listed; Yes/No flags come back from the database as -1 and 0.
 */
using System.Net;
using AngleSharp.Dom;

namespace Web.Tests;

public class AdminNewsTests
{
    /// <summary>
    /// Appends the last eight digits of the clock's ticks, so 顶类 becomes something like 顶类12345678
    /// and a rerun does not meet rows a previous run left behind.
    /// </summary>
    static string Unique(string s) => s + DateTime.Now.Ticks % 100000000;

    /// <summary>
    /// Snapshot of every category's nested-set columns in id order; comparing two snapshots shows
    /// whether each remaining node got back exactly its old values.
    /// </summary>
    static string Tree() => Db.Query("select id,fid,level,left_value,right_value from NewsClass order by id");

    /// <summary>
    /// Returns fid|level|left_value|right_value for one category, joined by the sqlite3 default
    /// separator, so a whole node can be compared as one string.
    /// </summary>
    static string Nested(string name) => Db.Query($"select fid,level,left_value,right_value from NewsClass where classname='{name}'");

    /// <summary>
    /// With no parent, the top-level add button opens the form. Otherwise it uses the add-child
    /// link in the row whose text holds parent, so parent must be given as the grid shows it,
    /// indentation included.
    /// </summary>
    static async Task AddCategory(Browser b, string parent, string name)
    {
        await b.Get("News_Class.aspx");
        if (parent == null) await b.Post(button: "btnAdd1");
        else await b.Post(eventTarget: b.RowLink(parent, "添加子类"));
        // The txtClassnameAdd box is only on the page after one of those postbacks.
        await b.Post(new() { ["txtClassnameAdd"] = name }, "btnAdd");
    }

    static async Task<string> AddArticle(Browser b, string title, string cls, string top, string show)
    {
        await b.Get("News_Add.aspx");
        // The author box starts filled with the logged-in account's name.
        Assert.Equal("admin", b.Doc.GetElementById("author").GetAttribute("value"));
        // is_top and is_show are radio values, posted as the strings True and False.
        await b.Post(new() { ["Title"] = title, ["Content"] = "<p>正文" + title + "</p>", ["ddlClass"] = cls, ["hits"] = "5", ["is_top"] = top, ["is_show"] = show }, "btnEdit");
        Assert.Contains("成功添加", b.Html);
        // Reads the new id back by title, which is why callers pass unique titles.
        return Db.Query($"select id from NewsInfo where title='{title}'");
    }

    /// <summary>Opens News_Manage.aspx and steps through the pager until the article's row shows.</summary>
    static async Task<IElement> ListRow(Browser b, string title)
    {
        await b.Get("News_Manage.aspx");
        // Page 1 is already shown, so the search starts by asking for page 2 and moves one page at
        // a time until the title appears.
        for (int p = 2; !b.Html.Contains(title); p++)
        {
            // Ends the search with a message instead of looping forever when the pager has no link
            // for the next page number.
            Assert.True(b.Doc.QuerySelectorAll("#Page1 a").Any(a => a.TextContent == p.ToString()), title + " not listed");
            await b.Post(eventTarget: "Page1", eventArgument: p.ToString());
        }
        return b.Doc.QuerySelectorAll("tr").First(r => r.TextContent.Contains(title));
    }

    [Fact]
    public async Task PagesAreClosedToVisitorsWithoutLogin()
    {
        foreach (var page in new[] { "News_Class.aspx", "News_Add.aspx", "News_Manage.aspx", "News_Up.aspx?ID=1" })
        {
            // A new Browser for each page carries no login cookie.
            var b = new Browser();
            var html = await b.Get("admin/" + page);
            Assert.Contains("window.parent.location.href='Login.aspx'", html);
            // Besides the script that sends the parent frame to the login page, nothing of the
            // admin form may be rendered.
            Assert.Null(b.Doc.QuerySelector("form"));
        }
    }

    [Fact]
    public async Task AddingCategoriesShiftsTheNestedSetAndShowsTheTree()
    {
        var b = await Browser.Admin();
        string top = Unique("顶类"), child = Unique("子类"), grand = Unique("孙类");
        // Both right values are read before any insert. The top-level add goes at the root's right
        // end, after every existing value, so parentRight read here still holds when the child is
        // added.
        int rootRight = int.Parse(Db.Query("select right_value from NewsClass where id=1"));
        int parentRight = int.Parse(Db.Query("select right_value from NewsClass where id=2"));

        await AddCategory(b, null, top);
        // A new top-level node with root right value R takes R and R+1 at level 1, and the root
        // grows to R+2.
        Assert.Equal($"1|1|{rootRight}|{rootRight + 1}", Nested(top));
        Assert.Equal((rootRight + 2).ToString(), Db.Query("select right_value from NewsClass where id=1"));

        // Node 6 is expected to lie to the right of where the child goes, so its left and right
        // values must each move up by 2.
        string before = Db.Query("select left_value||','||right_value from NewsClass where id=6");
        await AddCategory(b, "新闻中心", child);
        // The same insertion one level down: with id 2's right value P, the child gets P and P+1
        // at level 2, and id 2 ends at P+2.
        Assert.Equal($"2|2|{parentRight}|{parentRight + 1}", Nested(child));
        Assert.Equal((parentRight + 2).ToString(), Db.Query("select right_value from NewsClass where id=2"));
        var l6 = before.Split(',').Select(int.Parse).ToArray();
        Assert.Equal($"{l6[0] + 2},{l6[1] + 2}", Db.Query("select left_value||','||right_value from NewsClass where id=6"));

        string childId = Db.Query($"select id from NewsClass where classname='{child}'");
        // The grandchild goes inside the child's P..P+1, taking P+1 and P+2 at level 3, so the
        // child ends at P+3.
        await AddCategory(b, "　├" + child, grand);
        Assert.Equal($"{childId}|3|{parentRight + 1}|{parentRight + 2}", Nested(grand));

        // Every value 1..2N used once: the set stays consistent.
        int n = int.Parse(Db.Query("select count(*) from NewsClass"));
        // sqlite3 prints one value per line; sorted, the lefts and rights read 1..2N only when no
        // value repeats or is skipped.
        Assert.Equal(Enumerable.Range(1, 2 * n).Select(i => i.ToString()), Db.Query("select left_value from NewsClass union all select right_value from NewsClass order by 1").Split('\n'));

        await b.Get("News_Class.aspx");
        var names = b.Doc.QuerySelectorAll("#dgNewsclass tr td:first-child").Select(td => td.TextContent).ToList();
        // The grid must list 新闻中心, then the child under it, then the grandchild, each indented by
        // one more ideographic space.
        Assert.True(names.IndexOf("新闻中心") < names.IndexOf("　├" + child) && names.IndexOf("　├" + child) < names.IndexOf("　　├" + grand));
        Assert.Equal(top, names.Last());

        // A visitor's news page links the second-level child but shows nothing of the third-level
        // grandchild.
        var pub = await new Browser().Get("News.aspx");
        Assert.Contains(">" + child + "</a>", pub);
        Assert.DoesNotContain(grand, pub);
    }

    [Fact]
    public async Task RenameAndDeleteWithSubtreeRestoreTheNestedSet()
    {
        var b = await Browser.Admin();
        // Snapshot taken before any change; after the delete the table must match it exactly.
        string tree = Tree();
        string name = Unique("删类"), sub = Unique("删子"), renamed = Unique("改名");
        // 行业新闻 shows at level 2, so the new category sits at level 3 and its row reads with two
        // ideographic spaces.
        await AddCategory(b, "　├行业新闻", name);
        await AddCategory(b, "　　├" + name, sub);
        // The article goes into the subcategory, so only the subtree delete can remove it.
        string article = await AddArticle(b, Unique("删文"), Db.Query($"select id from NewsClass where classname='{sub}'"), "False", "True");

        await b.Get("News_Class.aspx");
        await b.Post(eventTarget: b.RowLink("　　├" + name, "修改"));
        // The edit link opens a form already filled with the current name.
        Assert.Equal(name, b.Doc.GetElementById("txtClassNameUp").GetAttribute("value"));
        await b.Post(new() { ["txtClassNameUp"] = renamed }, "btnUp");
        Assert.Equal("1", Db.Query($"select count(*) from NewsClass where classname='{renamed}'"));

        await b.Get("News_Class.aspx");
        await b.Post(eventTarget: b.RowLink("　　├" + renamed, "删除"));
        Assert.Contains("成功删除该类别", b.Html);
        // Deleting the renamed category removes it and its subcategory and closes the gap, so the
        // remaining nodes' ids and values equal the snapshot.
        Assert.Equal(tree, Tree());
        Assert.Equal("0", Db.Query($"select count(*) from NewsInfo where id={article}")); // the subtree's articles go with it
    }

    [Fact]
    public async Task AddedArticleIsStoredWithItsTimeAndListed()
    {
        var b = await Browser.Admin();
        string title = Unique("新闻");
        await b.Get("News_Add.aspx");
        // Posts an empty title first to bring up the required-field message.
        await b.Post(new() { ["Title"] = "" }, "btnEdit");
        Assert.Equal("必填", b.Text("RequiredFieldValidator2")); // the message shows; the page's code still saves the row
        // The validator's style must not hide it; a missing style attribute counts as shown.
        Assert.DoesNotContain("hidden", b.Doc.GetElementById("RequiredFieldValidator2").GetAttribute("style") ?? "");
        string id = await AddArticle(b, title, "10", "True", "False");
        // True and False are stored as -1 and 0, so is_top True gives -1 and is_show False gives
        // 0; hits is stored as posted and author as prefilled.
        Assert.Equal("<p>正文" + title + "</p>|10|admin|5|-1|0", Db.Query($"select content,classid,author,hits,is_top,is_show from NewsInfo where id={id}"));
        var at = DateTime.Parse(Db.Query($"select UpdateTime from NewsInfo where id={id}"));
        // The save time must lie within five minutes of the test's clock, either way.
        Assert.True(Math.Abs((DateTime.Now - at).TotalMinutes) < 5, at.ToString());

        var row = await ListRow(b, title);
        // Category 10 shows by its name in the article's list row.
        Assert.Contains("行业新闻", row.TextContent);
        Assert.Matches(@"共有：\d+条记录", b.Text("lblPage"));
    }

    [Fact]
    public async Task ListTogglesFlagsMovesAndDeletesCheckedArticles()
    {
        var b = await Browser.Admin();
        string t1 = Unique("列表甲"), t2 = Unique("列表乙");
        string id1 = await AddArticle(b, t1, "9", "False", "True");
        string id2 = await AddArticle(b, t2, "9", "False", "True");
        // Reads is_show,is_top of the first article, for example -1,0 right after it is added with
        // show True and top False.
        string Flags() => Db.Query($"select is_show||','||is_top from NewsInfo where id={id1}");

        // is_show=-(is_show+1) turns Jet's -1 into 0 and back; the row reads the Yes/No back as True/False.
        await ListRow(b, t1);
        // The row's links are show, top and edit in that order. Show starts at -1 and reads True,
        // so this click sets show to 0 and both flags then read False.
        await b.Post(eventTarget: b.RowLink(t1, "True"));
        Assert.Equal("0,0", Flags());
        // RowLink takes the first False link, which is show again, so show goes back to -1.
        await b.Post(eventTarget: b.RowLink(t1, "False"));
        Assert.Equal("-1,0", Flags());
        var links = b.Doc.QuerySelectorAll("tr").First(r => r.TextContent.Contains(t1)).QuerySelectorAll("a").Select(a => a.TextContent).ToList();
        Assert.Equal(new[] { "True", "False", "修改" }, links);
        // Now only the top link reads False, so this click sets top to -1.
        await b.Post(eventTarget: b.RowLink(t1, "False"));
        Assert.Equal("-1,-1", Flags());

        await b.Post(new() { ["ID"] = id1, ["ddlClass_y"] = "0" }, "Button1"); // the prompt: nothing moves
        Assert.Equal("9", Db.Query($"select classid from NewsInfo where id={id1}"));
        // Both ids go in one ID value joined by a comma, the form the server reads when two boxes
        // named ID are checked; both articles move to category 6.
        await b.Post(new() { ["ID"] = id1 + "," + id2, ["ddlClass_y"] = "6" }, "Button1");
        Assert.Equal("6\n6", Db.Query($"select classid from NewsInfo where id in ({id1},{id2})"));

        await b.Post(new() { ["ID"] = id1 }, "btnDel");
        Assert.Equal(id2, Db.Query($"select id from NewsInfo where id in ({id1},{id2})"));
        // The record count in lblPage equals the number of articles whose category still exists.
        Assert.StartsWith($"共有：{Db.Query("select count(*) from NewsInfo where classid in (select id from NewsClass)")}条记录", b.Text("lblPage"));
    }

    [Fact]
    public async Task EditFormOpensFilledAndSavesFlagsAndCategory()
    {
        var b = await Browser.Admin();
        string title = Unique("编辑");
        string id = await AddArticle(b, title, "10", "True", "False");
        await ListRow(b, title);
        await b.Post(eventTarget: b.RowLink(title, "修改"));
        // The edit link redirects to the edit page for this article's id.
        Assert.EndsWith("News_Up.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal(title, b.Doc.GetElementById("Title").GetAttribute("value"));
        // The content box holds the stored HTML as text.
        Assert.Equal("<p>正文" + title + "</p>", b.Doc.GetElementById("content").TextContent);
        Assert.Equal("10", b.Doc.QuerySelector("#ddlClass option[selected]").GetAttribute("value"));
        Assert.Equal("True", b.Doc.QuerySelector("input[name=is_top][checked]").GetAttribute("value"));
        Assert.Equal("False", b.Doc.QuerySelector("input[name=is_show][checked]").GetAttribute("value"));

        // Saving with top False and show True stores 0 and -1 and moves the article to category 9.
        await b.Post(new() { ["Title"] = title + "改", ["ddlClass"] = "9", ["is_top"] = "False", ["is_show"] = "True" }, "btnEdit");
        Assert.Contains("成功修改", b.Html);
        Assert.Equal(title + "改|9|0|-1", Db.Query($"select title,classid,is_top,is_show from NewsInfo where id={id}"));
    }
}
