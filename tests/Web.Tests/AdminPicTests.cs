/*
 * Runs the picture and product admin pages through Browser and checks their rows through Db and
 * their uploaded files in Img.Dir. Img holds the shared steps: PNG bytes to upload, a category add
 * that returns the new id, and a check that a category table still forms a nested set. The theory
 * runs one class-tree test against both the picture and the product tables. The facts cover saving
 * a large upload, refusing non-images, editing, moving, replacing and deleting a picture, and
 * sending visitors without a login to the login page.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace Web.Tests;

// Helpers shared by the picture and product admin tests.
static class Img
{
    /// <summary>
    /// Uploaded images are looked for in SYImg, two folders above the database file's folder.
    /// </summary>
    public static readonly string Dir = Path.GetDirectoryName(Db.File) + "/../../SYImg";

    /// <summary>
    /// Takes a bare file name as stored in the pic_url or p_pic column.
    /// </summary>
    public static bool Exists(string name) => File.Exists(Path.Combine(Dir, name));

    // a valid 2x2 RGB PNG
    public static byte[] Png() => Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEklEQVR42mP4z8DAAMIM/4EAAB/uBfvxq7p3AAAAAElFTkSuQmCC");

    // a valid 200x120 PNG of random pixels, about 72 KB: more than nginx keeps of a request body in memory by default
    public static byte[] LargePng()
    {
        const int width = 200, height = 120;
        // Each scanline is one filter byte plus three bytes a pixel: (200*3+1)*120 = 72,120 bytes.
        // Random bytes barely compress, so the file stays near that size.
        var raw = new byte[(width * 3 + 1) * height];
        Random.Shared.NextBytes(raw);
        // A random first byte would often be an invalid filter type, since PNG defines only 0 to
        // 4.
        for (int y = 0; y < height; y++) raw[y * (width * 3 + 1)] = 0; // each row's filter: none
        var pixels = new MemoryStream();
        // leaveOpen keeps pixels usable after the dispose, which flushes the last compressed
        // block.
        using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true)) z.Write(raw);
        // The 13-byte IHDR body holds width, height, bit depth and colour type; the compression,
        // filter and interlace bytes stay 0.
        var header = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(header, width);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
        header[8] = 8; header[9] = 2; // 8 bits a channel, RGB
        var png = new MemoryStream();
        // The fixed eight-byte PNG signature comes before any chunk.
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        // Chunks are written in the order PNG requires: header, image data, end.
        foreach (var (type, data) in new[] { ("IHDR", header), ("IDAT", pixels.ToArray()), ("IEND", Array.Empty<byte>()) })
        {
            // The CRC covers the chunk type and data, but not the length.
            var chunk = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = ~0u;
            foreach (byte c in chunk)
            {
                crc ^= c;
                // Bitwise CRC-32: 0u - (crc & 1) is all ones when the low bit is set and zero
                // otherwise, so the polynomial is xored in only then. The register starts at all
                // ones and is inverted when written.
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1)));
            }
            var field = new byte[4];
            // The length field counts data bytes only, big-endian, so IEND's is 0.
            BinaryPrimitives.WriteInt32BigEndian(field, data.Length);
            png.Write(field);
            png.Write(chunk);
            BinaryPrimitives.WriteUInt32BigEndian(field, ~crc);
            png.Write(field);
        }
        return png.ToArray();
    }

    public static async Task<string> AddClass(Browser b, string page, string table, string name, string parent = "1")
    {
        await b.Get(page);
        await b.Post(button: "btnAdd1");
        // Picks the parent by its id in ddlClass, then reads the new id back by name, so names
        // must be unique.
        await b.Post(new() { ["ddlClass"] = parent, ["txtClassnameAdd"] = name }, "btnAdd");
        return Db.Query($"select id from {table} where classname='{name}'");
    }

    // each node inside its parent, one level below; values 1..2n each used once
    public static void AssertNestedSet(string table)
    {
        // Columns 0 to 4 of each row are id, fid, level, left_value and right_value, keyed by id.
        var rows = Db.Query($"select id,fid,level,left_value,right_value from {table}").Split('\n')
            .Select(r => r.Split('|').Select(int.Parse).ToArray()).ToDictionary(r => r[0]);
        // Sorted, the lefts and rights must be exactly 1..2n: with three rows, 1 to 6, each once.
        Assert.Equal(Enumerable.Range(1, 2 * rows.Count), rows.Values.SelectMany(r => new[] { r[3], r[4] }).Order());
        // Every node but id 1 must lie strictly inside its parent's interval and sit one level
        // below it.
        foreach (var r in rows.Values.Where(r => r[0] != 1))
            Assert.True(rows[r[1]][3] < r[3] && r[4] < rows[r[1]][4] && r[2] == rows[r[1]][2] + 1, $"{table} {r[0]}");
    }
}

public class AdminPicTests
{
    [Theory]
    [InlineData("Pic_Class.aspx", "PicClass", "2", "Pic_Add.aspx", "PicInfo")]
    [InlineData("Pro_Class.aspx", "ProClass", "1", "Pro_Add.aspx", "ProInfo")]
    public async Task ClassTreeAddRenameDeleteKeepsNestedSet(string page, string table, string parent, string addPage, string items)
    {
        var b = await Browser.Admin();
        // The full tick count keeps the names of separate runs and of both table cases apart.
        string n = "类" + table + DateTime.Now.Ticks;
        string a = await Img.AddClass(b, page, table, n + "A", parent);
        // C is a child of A, so deleting A later removes a two-level subtree.
        string c = await Img.AddClass(b, page, table, n + "C", a);
        Img.AssertNestedSet(table);
        Assert.Equal(a, Db.Query($"select fid from {table} where id={c}"));
        await b.Get(addPage);
        // The item is added with a PNG in file2 and must land in category C.
        await b.Post(new() { ["Title"] = n + "项", ["ddlClass"] = c }, "btnEdit", files: new() { ["file2"] = ("i.png", Img.Png()) });
        Assert.Equal("1", Db.Query($"select count(*) from {items} where classid={c}"));

        // listed as a tree, the child indented under its parent
        var html = await b.Get(page);
        int depth = int.Parse(Db.Query($"select level from {table} where id={c}"));
        // The child's row starts with one ideographic space per level below the first, then ├, and
        // must come after its parent's name.
        Assert.True(html.IndexOf(n + "A") < html.IndexOf(new string('　', depth - 1) + "├" + n + "C"));

        // The first edit link after the parent's name is the one in its row.
        await b.Post(eventTarget: b.PostBackTarget("修改", n + "A"));
        Assert.Equal(n + "A", b.Doc.GetElementById("txtClassNameUp")?.GetAttribute("value"));
        await b.Post(new() { ["txtClassNameUp"] = n + "B" }, "btnUp");
        Assert.Equal(n + "B", Db.Query($"select classname from {table} where id={a}"));

        await b.Get(page);
        await b.Post(eventTarget: b.PostBackTarget("删除", n + "B"));
        // Deleting B removes its child C as well.
        Assert.Equal("0", Db.Query($"select count(*) from {table} where id in ({a},{c})"));
        Assert.Equal("0", Db.Query($"select count(*) from {items} where classid={c}")); // the subtree's items go with it
        Img.AssertNestedSet(table);
    }

    [Fact]
    public async Task AddPictureSavesItUnderANewNameAndFeedsTheSlideshow()
    {
        var b = await Browser.Admin();
        string t = "幻灯" + DateTime.Now.Ticks;
        var png = Img.LargePng();
        // Guards the generator: the upload must be larger than 64 KB.
        Assert.True(png.Length > 64 * 1024);
        await b.Get("Pic_Add.aspx");
        await b.Post(new() { ["Title"] = t, ["link_url"] = "http://example.com/" + t, ["ddlClass"] = "2" }, "btnEdit",
            files: new() { ["file2"] = ("my.png", png) });
        Assert.Contains("添加成功", b.Html);
        string url = Db.Query($"select pic_url from PicInfo where title='{t}' and classid=2");
        // The stored name is digits plus the extension, not the uploaded my.png, and the saved
        // bytes equal the upload.
        Assert.Matches(@"^\d+\.png$", url);
        Assert.Equal(png, File.ReadAllBytes(Path.Combine(Img.Dir, url)));
        Assert.Contains(t, await b.Get("Pic_Manage.aspx"));
        // The public home page shows the new picture from SYImg.
        Assert.Contains("SYImg/" + url, await new Browser().Get("default.aspx"));
    }

    [Fact]
    public async Task NonImageUploadIsRefusedAndNothingStored()
    {
        var b = await Browser.Admin();
        string t = "假图" + DateTime.Now.Ticks;
        // Created first so that GetFiles can count even before any upload has made the folder.
        Directory.CreateDirectory(Img.Dir);
        int before = Directory.GetFiles(Img.Dir).Length;
        await b.Get("Pic_Add.aspx");
        // One file has an image extension but text content, the other a text extension; both must
        // be refused.
        foreach (var f in new[] { "fake.png", "note.txt" })
        {
            await b.Post(new() { ["Title"] = t, ["ddlClass"] = "3" }, "btnEdit", files: new() { ["file2"] = (f, Encoding.UTF8.GetBytes("not an image")) });
            Assert.Contains("不是图片", b.Html);
        }
        Assert.Equal("0", Db.Query($"select count(*) from PicInfo where title='{t}'"));
        // Neither attempt left a file behind.
        Assert.Equal(before, Directory.GetFiles(Img.Dir).Length);
    }

    [Fact]
    public async Task ManagePicturesEditReplaceImageAndDelete()
    {
        var b = await Browser.Admin();
        string t = "编辑图" + DateTime.Now.Ticks;
        await b.Get("Pic_Add.aspx");
        await b.Post(new() { ["Title"] = t, ["ddlClass"] = "3" }, "btnEdit", files: new() { ["file2"] = ("a.png", Img.Png()) });
        var (id, old) = (Db.Query($"select id from PicInfo where title='{t}'"), Db.Query($"select pic_url from PicInfo where title='{t}'"));

        await b.Get("Pic_Manage.aspx");
        await b.Post(eventTarget: b.PostBackTarget("修改", t));
        // The edit page for this id opens with the stored title.
        Assert.EndsWith("Pic_Up.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal(t, b.Doc.GetElementById("Title")?.GetAttribute("value"));
        await b.Post(new() { ["Title"] = t + "改", ["link_url"] = "http://example.com/x", ["ddlClass"] = "2" }, "btnEdit");
        Assert.Equal($"{t}改|http://example.com/x|2", Db.Query($"select title,link_url,classid from PicInfo where id={id}"));

        await b.Get("Pic_Manage.aspx");
        await b.Post(new() { ["ID"] = id, ["ddlClass_y"] = "0" }, "Button1"); // the prompt: nothing moves
        Assert.Equal("2", Db.Query($"select classid from PicInfo where id={id}"));

        await b.Get("Pic_Up.aspx?ID=" + id);
        // Button2 replaces only the image: the new name differs, a new s_ thumbnail exists, and
        // the old file is gone.
        await b.Post(button: "Button2", files: new() { ["file2"] = ("b.png", Img.Png()) });
        Assert.Contains("图片修改成功", b.Html);
        string now = Db.Query($"select pic_url from PicInfo where id={id}");
        Assert.NotEqual(old, now);
        Assert.True(Img.Exists(now) && Img.Exists("s_" + now));
        Assert.False(Img.Exists(old));

        await b.Get("Pic_Manage.aspx");
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("0", Db.Query($"select count(*) from PicInfo where id={id}"));
        // Deleting the row deletes both the image and its thumbnail.
        Assert.False(Img.Exists(now) || Img.Exists("s_" + now));
    }

    [Fact]
    public async Task PicAndProPagesSendAnonymousVisitorsToLoginAndShowNothing()
    {
        foreach (var p in new[] { "Pic_Class", "Pic_Add", "Pic_Manage", "Pic_Up", "Pro_Class", "Pro_Add", "Pro_Manage", "Pro_Up", "ProPic_Manage" })
        {
            // Every page gets ID=1, and each visitor is a fresh Browser without cookies.
            var html = await new Browser().Get($"admin/{p}.aspx?ID=1");
            Assert.Contains("location.href='Login.aspx'", html);
            Assert.DoesNotContain("<form", html);
        }
    }
}
