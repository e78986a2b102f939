/*
 * Tests the admin message board pages. Leave posts messages anonymously through the public
 * Message.aspx, and the admin list then pages, filters, approves, withdraws, replies to and
 * deletes them. is_check is read back from the table, where approval shows as -1 and withdrawal as
 * 0. Approved messages and replies are checked on the public MsgList.aspx, and one message's reply
 * list is filled by inserting reMessage rows directly. The last test shows that an account without
 * power 0 and a visitor are both refused these pages.
 */
namespace Web.Tests;

public class AdminMessageTests
{
    /// <summary>Leaves a message through the public board and returns its id.</summary>
    static async Task<string> Leave(string title)
    {
        var b = new Browser();
        await b.Get("Message.aspx");
        // The form is sent through the LinkButton1 postback target; the id is then looked up by
        // the unique title, so an empty string comes back if nothing was stored.
        await b.Post(new() { ["MsgTitle"] = title, ["UName"] = "访客", ["email"] = "a@b.example", ["other"] = "电话123", ["txtMessage"] = "内容" + title }, eventTarget: "LinkButton1");
        return Db.Query($"select id from Message where MsgTitle='{title}'");
    }

    /// <summary>
    /// Picks the radio button index from the value: 2 is the first button, 1 the second and any
    /// other value the third. So Filter(b, "1") posts rbtnMessage=1 with target rbtnMessage_1, and
    /// Filter(b, "0") targets rbtnMessage_2.
    /// </summary>
    static async Task Filter(Browser b, string value) =>
        await b.Post(new() { ["rbtnMessage"] = value }, eventTarget: "rbtnMessage_" + (value == "2" ? 0 : value == "1" ? 1 : 2));

    /// <summary>
    /// Reads the approval flag as text, -1 for approved and 0 for not.
    /// </summary>
    static string Check(string table, string id) => Db.Query($"select is_check from {table} where id={id}");

    /// <summary>
    /// Each listed row carries one ID checkbox, so this counts the rows shown.
    /// </summary>
    static int Rows(Browser b) => b.Doc.QuerySelectorAll("input[name=ID]").Length;

    [Fact]
    public async Task ListPagesApprovesWithdrawsAndDeletesCheckedMessages()
    {
        var tag = "留言" + Guid.NewGuid().ToString("N")[..8];
        string id = "";
        // Eleven new messages guarantee more than the 10 rows one page shows; id ends as that of
        // the last one, tag-10.
        for (int i = 0; i < 11; i++) id = await Leave(tag + "-" + i);
        var b = await Browser.Admin();
        await b.Get("Message.aspx");
        int total = int.Parse(Db.Query("select count(*) from Message"));
        Assert.Contains("共有：" + total + "条记录", b.Text("lblPage"));
        Assert.Equal(10, Rows(b));
        var first = b.Doc.QuerySelector("input[name=ID]").GetAttribute("value");
        // PostBackTarget finds the postback target of the pager link with text 2 in Page1; page 2
        // must not repeat the first row of page 1.
        await b.Post(eventTarget: b.PostBackTarget("2", "Page1"), eventArgument: "2");
        Assert.Contains("第：2/", b.Text("lblPage"));
        Assert.DoesNotContain(first, b.Doc.QuerySelectorAll("input[name=ID]").Select(i => i.GetAttribute("value")));

        await b.Get("Message.aspx");
        await b.Post(new() { ["ID"] = id }, "btnCheck");
        Assert.Equal("-1", Check("Message", id));
        // Approval must make the message visible on the public list, and withdrawing it below must
        // hide it again.
        Assert.Contains(tag + "-10", await new Browser().Get("MsgList.aspx"));
        await b.Get("Message.aspx");
        await Filter(b, "1"); // the withdraw button shows with the replied filter
        await b.Post(new() { ["ID"] = id }, "btnUncheck");
        Assert.Equal("0", Check("Message", id));
        Assert.DoesNotContain(tag + "-10", await new Browser().Get("MsgList.aspx"));

        // Deleting leaves no row, so the lookup returns an empty string.
        await b.Post(new() { ["ID"] = id }, "btnDel");
        Assert.Equal("", Db.Query($"select id from Message where id={id}"));
    }

    [Fact]
    public async Task RowLinkTogglesApprovalBetweenJetTrueAndFalse()
    {
        // update ... set is_check=-(is_check+1): 0 -> -1 -> 0, shown back as a Boolean
        var title = "切换" + Guid.NewGuid().ToString("N")[..8];
        await Task.Delay(1100); // the list orders by the time left, to the second: be the newest
        var id = await Leave(title);
        var b = await Browser.Admin();
        await b.Get("Message.aspx");
        // The row's 未审核 link approves and its 已审核 link withdraws, each flipping is_check once.
        await b.Post(eventTarget: b.PostBackTarget("未审核", title));
        Assert.Equal("-1", Check("Message", id));
        await b.Get("Message.aspx");
        await b.Post(eventTarget: b.PostBackTarget("已审核", title));
        Assert.Equal("0", Check("Message", id));
    }

    [Fact]
    public async Task ReplyFormPreselectsApprovalAndStoresReplyWithItsTime()
    {
        var title = "回复" + Guid.NewGuid().ToString("N")[..8];
        await Task.Delay(1100); // the list orders by the time left, to the second: be the newest
        var id = await Leave(title);
        var unreplied = "未复" + Guid.NewGuid().ToString("N")[..8];
        var unrepliedId = await Leave(unreplied);
        var b = await Browser.Admin();
        await b.Get("Message.aspx");
        await b.Post(eventTarget: b.PostBackTarget("回复", title));
        Assert.EndsWith("Message_Up.aspx?ID=" + id, b.Url.PathAndQuery);
        Assert.Equal(title, b.Text("MsgTitle"));
        Assert.Equal("电话123", b.Text("other"));
        // The reply form preselects the stored approval, False for a new message.
        Assert.Equal("False", b.Doc.QuerySelector("input[name=is_check]:checked")?.GetAttribute("value"));

        var before = DateTime.Now.AddSeconds(-2);
        // The reply holds a single quote, so the check below proves it is stored intact; ticking
        // True approves the message in the same post.
        await b.Post(new() { ["is_check"] = "True", ["txtContent"] = "已收到'谢谢" }, "btnEdit");
        Assert.Contains("成功回复", b.Html);
        Assert.Equal("-1|已收到'谢谢", Db.Query($"select is_check||'|'||remessage from Message where id={id}"));
        var reDate = DateTime.Parse(Db.Query($"select reDate from Message where id={id}"));
        // reDate must fall within two seconds either side of the post.
        Assert.InRange(reDate, before, DateTime.Now.AddSeconds(2));

        await b.Get("Message_Up.aspx?ID=" + id);
        Assert.Equal("True", b.Doc.QuerySelector("input[name=is_check]:checked")?.GetAttribute("value"));
        await b.Get("Message.aspx");
        var row = b.Doc.QuerySelectorAll("tr").First(r => r.TextContent.Contains(title));
        // The list must show the reply time to the minute.
        Assert.Contains(reDate.ToString("yyyy-MM-dd HH:mm"), row.TextContent);
        // 已回复 lists the replied message only, 未回复 the other one only, approved or not
        await b.Post(new() { ["ID"] = unrepliedId }, "btnCheck");
        await Filter(b, "1");
        Assert.Contains(title, b.Html);
        Assert.DoesNotContain(unreplied, b.Html);
        await Filter(b, "0");
        Assert.Contains(unreplied, b.Html);
        Assert.DoesNotContain(title, b.Html);
        Assert.Contains("已收到'谢谢", await new Browser().Get("MsgList.aspx"));
    }

    [Fact]
    public async Task RepliesOfAMessageFilterApproveWithdrawAndDelete()
    {
        var title = "评论" + Guid.NewGuid().ToString("N")[..8];
        var id = await Leave(title);
        var other = await Leave(title + "别的");
        // no page writes reMessage
        Db.Query($"insert into reMessage(m_id,username,content,re_time) values({id},'甲','{title}甲','2090-01-01 08:00:00'),({id},'乙','{title}乙','2090-01-02 08:00:00'),({other},'丙','{title}丙','2090-01-03 08:00:00')");
        string Re(string who) => Db.Query($"select id from reMessage where content='{title}{who}'");
        var b = await Browser.Admin();
        await b.Get("Message.aspx");
        // The reply list is reached through the MessageRE.aspx link in the message's row.
        await b.Get(b.Doc.QuerySelector($"a[href='MessageRE.aspx?ID={id}']").GetAttribute("href"));
        Assert.Equal(2, Rows(b));
        Assert.Contains(title + "乙", b.Html);
        Assert.Contains("2090-01-02 08:00", b.Html);
        Assert.DoesNotContain(title + "丙", b.Html);

        await b.Post(new() { ["ID"] = Re("甲") }, "btnCheck");
        Assert.Equal("-1", Check("reMessage", Re("甲")));
        // On the reply list, filter 1 shows only the approved reply and filter 0 the unapproved
        // ones, so withdrawing brings filter 0 back to 2 rows.
        await Filter(b, "1");
        Assert.Equal(1, Rows(b));
        Assert.Contains(title + "甲", b.Html);
        await b.Post(new() { ["ID"] = Re("甲") }, "btnUncheck");
        Assert.Equal("0", Check("reMessage", Re("甲")));
        await Filter(b, "0");
        Assert.Equal(2, Rows(b));

        var gone = Re("乙");
        await b.Post(new() { ["ID"] = gone }, "btnDel");
        Assert.Equal("", Db.Query($"select id from reMessage where id={gone}"));
        // The list is redrawn after the delete and shows the one reply left.
        Assert.Equal(1, Rows(b));
    }

    [Fact]
    public async Task OnlyPowerZeroOpensTheMessagePages()
    {
        var id = await Leave("权限" + Guid.NewGuid().ToString("N")[..8]);
        var name = "留言" + Guid.NewGuid().ToString("N")[..6];
        var admin = await Browser.Admin();
        await admin.Get("Admin_Manage.aspx");
        // The new account gets power 1 only, not 0.
        await admin.Post(new() { ["txtUsername"] = name, ["txtPassword"] = "pw", ["cblPower_1"] = "on" }, "btnAdd");
        var low = await Browser.Admin(name, "pw");
        // Both the low account and a visitor must get only the redirect script and no form on all
        // three pages.
        foreach (var b in new[] { low, new Browser() })
            foreach (var page in new[] { "Message.aspx", "Message_Up.aspx?ID=" + id, "MessageRE.aspx?ID=" + id })
            {
                await b.Get("/admin/" + page);
                Assert.StartsWith("<script>window.parent.location.href='Login.aspx';</script>", b.Html);
                Assert.Null(b.Doc.QuerySelector("form"));
            }
        // The account is deleted again afterwards.
        await admin.Get("Admin_Manage.aspx");
        await admin.Post(new() { ["ID"] = Db.Query($"select id from Admin where UserName='{name}'") }, "btnDel");
    }
}
