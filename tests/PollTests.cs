/*
 * Creates polls through the administrator form and checks what lands in the vote table and which
 * links the list pages show.
 */
using Xunit;

[Collection("site")]
public class PollTests(Site site)
{
    [Fact]
    public void CreatedPollIsStoredAndListed()
    {
        string title = "午餐" + Guid.NewGuid();
        // Type "1" is multiple choice; the empty line between options is meant to be dropped.
        var (page, id) = site.CreatePoll(title, "1", "米饭\r\n\r\n面条\r\n饺子");
        Assert.Contains("投票设定成功！", page.Html);
        // sqlite3 joins columns with '|', so this reads options "米饭|面条|饺子" with the blank line
        // gone, counts "0|0|0", type 1, and the default date 2099-12-31 stored as 20991231.
        Assert.Equal("米饭|面条|饺子|0|0|0|1|20991231", Site.Sql($"select votecontent, votenumber, votetype, endtime from vote where voteid = {id}"));

        string list = site.Get("Default.aspx").Html;
        Assert.Contains(title, list);
        Assert.Contains($"viewvote.aspx?ID={id}\"", list);
        Assert.Contains($"GetResult.aspx?ID={id}\"", list);
        string admin = site.Get("admin/admin.aspx").Html;
        Assert.Contains($"delvote.aspx?ID={id}\"", admin);
        Assert.Contains($"ViewUser.aspx?ID={id}\"", admin);
        Assert.EndsWith("/admin/login.aspx", site.GetAsStranger("admin/admin.aspx").Url);

        // Button2 on the creation answer page leads back to the poll list.
        Assert.EndsWith("/Default.aspx", site.PostBack(page, ("Button2", "返回首页")).Url);
    }

    [Fact]
    public void OnlyTheFirstTenLinesBecomeOptions()
    {
        // Twelve lines "1" to "12" are entered, and only the first ten are stored.
        var (_, id) = site.CreatePoll("十项" + Guid.NewGuid(), "0", string.Join("\r\n", Enumerable.Range(1, 12)));
        Assert.Equal("1|2|3|4|5|6|7|8|9|10", Site.Sql($"select votecontent from vote where voteid = {id}"));
    }
}
