/*
 * Tests the product admin pages with the helpers in Img. AddProduct creates a new category and a
 * product with an image, checks the stored row and file, and hands back the logged-in browser, the
 * title and the id. One test switches the flags, tries a move, edits the product, replaces its
 * image and deletes it. The other adds a product picture with its thumbnail, switches its check
 * flag and deletes it.
 */
namespace Web.Tests;

public class AdminProTests
{
    static async Task<(Browser b, string t, string id)> AddProduct()
    {
        var b = await Browser.Admin();
        string t = "产品" + DateTime.Now.Ticks;
        // The new category goes under the default parent id 1, so each product gets a class of its
        // own.
        string cls = await Img.AddClass(b, "Pro_Class.aspx", "ProClass", "类" + t);
        await b.Get("Pro_Add.aspx");
        await b.Post(new() { ["Title"] = t, ["txtContent"] = "<p>介绍</p>", ["price"] = "99", ["ddlClass"] = cls, ["hits"] = "5", ["is_top"] = "True", ["is_show"] = "True" },
            "btnEdit", files: new() { ["file2"] = ("p.png", Img.Png()) });
        Assert.Contains("商品添加成功", b.Html);
        string id = Db.Query($"select id from ProInfo where title='{t}'");
        // True radios are stored as -1, so both flags read -1; content, price and hits are stored
        // as posted.
        Assert.Equal($"<p>介绍</p>|99|{cls}|5|-1|-1", Db.Query($"select content,price,classid,hits,is_top,is_show from ProInfo where id={id}"));
        Assert.True(Img.Exists(Db.Query($"select p_pic from ProInfo where id={id}")));
        return (b, t, id);
    }

    [Fact]
    public async Task AddProductSwitchFlagsEditReplaceImageAndDelete()
    {
        var (b, t, id) = await AddProduct();
        string old = Db.Query($"select p_pic from ProInfo where id={id}");

        // manage: the show and top flags switch in turn
        await b.Get("Pro_Manage.aspx");
        // Both flags start at -1 and their links read 是. The first such link after the title is
        // the show flag, so is_show becomes 0 and is_top stays -1.
        await b.Post(eventTarget: b.PostBackTarget("是", t));
        Assert.Equal("0|-1", Db.Query($"select is_show,is_top from ProInfo where id={id}"));
        // Now only the top link reads 是, so the second click sets is_top to 0.
        await b.Post(eventTarget: b.PostBackTarget("是", t));
        Assert.Equal("0|0", Db.Query($"select is_show,is_top from ProInfo where id={id}"));

        string cls = Db.Query($"select classid from ProInfo where id={id}");
        await b.Post(new() { ["ID"] = id, ["ddlClass_y"] = "0" }, "Button1"); // the prompt: nothing moves
        Assert.Equal(cls, Db.Query($"select classid from ProInfo where id={id}"));

        // edit: the form opens with the stored values, then saves the new ones
        await b.Post(eventTarget: b.PostBackTarget("修改", t));
        Assert.EndsWith("Pro_Up.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal("99", b.Doc.GetElementById("price")?.GetAttribute("value"));
        Assert.NotNull(b.Doc.QuerySelector("#is_top_1[checked]"));
        // Saving with both radios True sets both flags back to -1, along with the new title and
        // price.
        await b.Post(new() { ["Title"] = t + "改", ["price"] = "88", ["is_top"] = "True", ["is_show"] = "True" }, "btnEdit");
        Assert.Equal($"{t}改|88|-1|-1", Db.Query($"select title,price,is_top,is_show from ProInfo where id={id}"));

        await b.Get("Pro_Up.aspx?ID=" + id);
        // Button2 posts only a new image file.
        await b.Post(button: "Button2", files: new() { ["file2"] = ("q.png", Img.Png()) });
        Assert.Contains("图片修改成功", b.Html);
        string now = Db.Query($"select p_pic from ProInfo where id={id}");
        Assert.NotEqual(old, now);
        Assert.True(Img.Exists(now));
        // The replaced image is removed from disk.
        Assert.False(Img.Exists(old));

        await b.Get("Pro_Manage.aspx");
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Db.Query($"select count(*) from ProInfo where id={id}"));
        Assert.False(Img.Exists(now));
    }

    [Fact]
    public async Task ProductPicturesUploadWithThumbnailSwitchCheckAndDelete()
    {
        var (b, t, id) = await AddProduct();
        await b.Get("Pro_Manage.aspx");
        // The row's picture link opens the gallery for this product, headed by its title.
        await b.Post(eventTarget: b.PostBackTarget("图片", t));
        Assert.EndsWith("ProPic_Manage.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal(t, b.Text("title_name"));

        await b.Post(button: "Button1", files: new() { ["file2"] = ("x.png", Img.Png()) });
        Assert.Contains("添加成功", b.Html);
        // One row is expected; its fields are split on the sqlite3 separator.
        var r = Db.Query($"select id,pic_url,is_check from ProPic where ProID={id}").Split('|');
        var (pid, url) = (r[0], r[1]);
        // A new picture starts checked, stored as -1, with an s_ thumbnail beside it.
        Assert.Equal("-1", r[2]);
        Assert.True(Img.Exists(url) && Img.Exists("s_" + url));

        await b.Get("ProPic_Manage.aspx?ID=" + id);
        Assert.Contains("s_" + url, b.Html);
        // The first 是 link after the file name is this picture's check flag, which goes to 0.
        await b.Post(eventTarget: b.PostBackTarget("是", url));
        Assert.Equal("0", Db.Query($"select is_check from ProPic where id={pid}"));

        await b.Post(new() { ["ID"] = pid }, "btnDel");
        Assert.Equal("0", Db.Query($"select count(*) from ProPic where id={pid}"));
        // Deleting removes both the picture and its thumbnail.
        Assert.False(Img.Exists(url) || Img.Exists("s_" + url));
    }
}
