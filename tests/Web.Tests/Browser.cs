using System.Diagnostics;
using System.Net;
using System.Text;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

namespace Web.Tests;

/// <summary>
/// Drives the running site as a browser would: GET a page, post its form back with the hidden
/// fields, the form's current values and the button or __EVENTTARGET, keep cookies.
/// </summary>
public class Browser
{
    public static readonly string BaseUrl = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
    readonly HttpClient client;
    public Uri Url { get; private set; }
    public string Html { get; private set; } = "";
    public IHtmlDocument Doc { get; private set; }

    public Browser()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(BaseUrl) };
    }

    /// <summary>A browser logged in to the admin area with the given account (the schema's admin by default).</summary>
    public static async Task<Browser> Admin(string user = "admin", string password = "admin")
    {
        var b = new Browser();
        await b.Get("admin/Login.aspx");
        await b.Post(new() { ["Username"] = user, ["Password"] = password, ["CheckCode"] = "" }, "imgbtn");
        Assert.Contains("Main.aspx", b.Url.AbsolutePath);
        return b;
    }

    /// <summary>A browser without this one's cookies on this one's page, to post its form as a visitor who is not logged in.</summary>
    public Browser Stranger() => new Browser().On(this);

    /// <summary>This browser, with its own cookies, on <paramref name="other"/>'s page, to post that form as this browser's account.</summary>
    public Browser On(Browser other) { Url = other.Url; Html = other.Html; Doc = other.Doc; return this; }

    public async Task<string> Get(string path)
    {
        return await Load(await client.GetAsync(new Uri(Url ?? client.BaseAddress, path)));
    }

    /// <summary>Posts the page's first form: its current values, then <paramref name="fields"/>, then the button.</summary>
    public Task<string> Post(Dictionary<string, string> fields = null, string button = null, string eventTarget = null, string eventArgument = "", Dictionary<string, (string name, byte[] data)> files = null)
    {
        var form = Doc.Forms[0];
        var values = new List<KeyValuePair<string, string>>();
        foreach (var e in form.Elements)
        {
            switch (e)
            {
                case IHtmlInputElement i when !string.IsNullOrEmpty(i.Name):
                    if (i.Type is "submit" or "image" or "button" or "file") break;
                    if ((i.Type is "checkbox" or "radio") && !i.IsChecked) break;
                    values.Add(new(i.Name, i.Value ?? (i.Type is "checkbox" or "radio" ? "on" : "")));
                    break;
                case IHtmlSelectElement s when !string.IsNullOrEmpty(s.Name):
                    var sel = s.Options.FirstOrDefault(o => o.IsSelected) ?? s.Options.FirstOrDefault();
                    if (sel != null) values.Add(new(s.Name, sel.Value));
                    break;
                case IHtmlTextAreaElement t when !string.IsNullOrEmpty(t.Name):
                    values.Add(new(t.Name, t.Value));
                    break;
            }
        }
        void Set(string name, string value)
        {
            values.RemoveAll(v => v.Key == name);
            values.Add(new(name, value));
        }
        foreach (var f in fields ?? new())
            Set(Name(f.Key), f.Value);
        if (eventTarget != null)
        {
            Set("__EVENTTARGET", eventTarget);
            Set("__EVENTARGUMENT", eventArgument);
        }
        if (button != null)
        {
            var b = Doc.QuerySelector($"[name='{Name(button)}']") as IHtmlInputElement;
            if (b?.Type == "image") { values.Add(new(b.Name + ".x", "1")); values.Add(new(b.Name + ".y", "1")); }
            else values.Add(new(Name(button), b?.Value ?? ""));
        }
        var action = new Uri(Url, form.GetAttribute("action") ?? "");
        HttpContent content;
        if (files == null)
            content = new FormUrlEncodedContent(values);
        else
        {
            var multi = new MultipartFormDataContent();
            foreach (var v in values) multi.Add(new StringContent(v.Value, Encoding.UTF8), $"\"{v.Key}\"");
            foreach (var f in files) multi.Add(new ByteArrayContent(f.Value.data), $"\"{Name(f.Key)}\"", f.Value.name);
            content = multi;
        }
        return Send(action, content);
    }

    async Task<string> Send(Uri action, HttpContent content) => await Load(await client.PostAsync(action, content));

    /// <summary>The form name of a control given by its ID (or by its name).</summary>
    public string Name(string id)
    {
        var e = Doc.GetElementById(id);
        return e?.GetAttribute("name") ?? id;
    }

    async Task<string> Load(HttpResponseMessage r)
    {
        Url = r.RequestMessage.RequestUri;
        Html = await r.Content.ReadAsStringAsync();
        Assert.True(r.IsSuccessStatusCode, $"{(int)r.StatusCode} {Url}\n{Html}");
        Doc = new HtmlParser().ParseDocument(Html);
        return Html;
    }

    /// <summary>Text of the element with this id.</summary>
    public string Text(string id) => Doc.GetElementById(id)?.TextContent.Trim();

    /// <summary>The __doPostBack target of the link <paramref name="text"/> in the first table row whose text holds <paramref name="row"/>.</summary>
    public string RowLink(string row, string text) =>
        WebUtility.HtmlDecode(Doc.QuerySelectorAll("tr").Where(r => r.TextContent.Contains(row)).SelectMany(r => r.QuerySelectorAll("a"))
            .First(a => a.TextContent.Trim() == text).GetAttribute("href")).Split('\'')[1];

    /// <summary>The __doPostBack target of the first link whose text is <paramref name="linkText"/> after <paramref name="marker"/> in the page's HTML.</summary>
    public string PostBackTarget(string linkText, string marker = null)
    {
        int from = marker == null ? 0 : Html.IndexOf(marker, StringComparison.Ordinal);
        Assert.True(from >= 0, $"{marker} not in page");
        var link = System.Text.RegularExpressions.Regex.Matches(Html.Substring(from), @"<a\b[^>]*?href=""([^""]*)""[^>]*>(.*?)</a>", System.Text.RegularExpressions.RegexOptions.Singleline)
            .First(m => WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim() == linkText);
        return WebUtility.HtmlDecode(link.Groups[1].Value).Split('\'')[1];
    }
}

/// <summary>The test site's database, through the sqlite3 command line.</summary>
public static class Db
{
    public static readonly string File = Environment.GetEnvironmentVariable("SITE_DB") ?? "../src/App_Data/Data/#@#fenvebex#@.mdb";

    public static string Query(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { File, sql }) { RedirectStandardOutput = true, RedirectStandardError = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
        return output.Trim();
    }
}
