namespace Web.Tests;

public class AdminLoginTests
{
    [Fact]
    public async Task LoginWithTheSchemaAccountOpensMain()
    {
        var b = await Browser.Admin();
        Assert.EndsWith("/admin/Main.aspx", b.Url.AbsolutePath);
    }
}
