/*
 * Checks the public home page against the database: the page title and site name must match row 1
 * of site_config. The news list must show the six newest company-news rows, ordered by date.
 */
namespace Web.Tests;

public class HomeTests
{
    [Fact]
    public async Task HomePageShowsSiteNameFromSiteConfig()
    {
        var b = new Browser();
        var html = await b.Get("");
        Assert.Contains("<title>" + Db.Query("select site_title from site_config where id=1") + "</title>", html);
        Assert.Contains(Db.Query("select site_name from site_config where id=1"), b.Text("top"));
    }

    [Fact]
    public async Task HomePageListsTheSixNewestCompanyNewsByDate()
    {
        // Jet's "select top 6 ... order by updatetime desc": dates are read back and sorted as dates, not as text.
        var days = new[] { "2090-01-05", "2090-11-20", "2090-03-01", "2090-09-09", "2090-02-14", "2090-12-01", "2090-10-10" };
        // Inserts seven class-9 rows in one batched query. Their far-future dates put them ahead
        // of any other company-news row.
        Db.Query(string.Join(";", days.Select(d => $"insert into NewsInfo(title,classid,UpdateTime,hits,is_top,is_show) values('动态{d}',9,'{d} 08:00:00',0,0,-1)")));
        var html = await new Browser().Get("default.aspx");
        // ISO date text sorts in date order, so the expected six run from 2090-12-01 down to
        // 2090-02-14, and 2090-01-05 drops out.
        var shown = days.OrderByDescending(d => d).Take(6).ToList();
        int last = -1;
        foreach (var d in shown)
        {
            // Each expected title must appear after the previous one in the HTML, and its date
            // must follow right after the closing link tag.
            int at = html.IndexOf("动态" + d, StringComparison.Ordinal);
            Assert.True(at > last, d + " out of order");
            Assert.Contains("动态" + d + "</a> " + d, html);
            last = at;
        }
        Assert.DoesNotContain("动态2090-01-05", html);
    }
}
