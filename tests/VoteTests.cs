/*
 * Casts votes through viewvote.aspx and checks the stored counts, the results page and the
 * refusals for a repeat voter and an expired poll. Every poll gets a GUID in its title so that
 * CreatePoll can find its id, and tests sharing one database do not collide.
 */
using Xunit;

[Collection("site")]
public class VoteTests(Site site)
{
    const string Options = "红\r\n绿\r\n蓝";

    /// <summary>
    /// sqlite3 joins these columns with '|', and options and counts are '|' lists themselves, so
    /// three options read title|opt|opt|opt|n|n|n|type.
    /// </summary>
    string Stored(int id) => Site.Sql($"select votetitle, votecontent, votenumber, votetype from vote where voteid = {id}");

    [Fact]
    public void SingleChoiceVoteRaisesTheChosenOptionAndShowsInResults()
    {
        string title = "颜色" + Guid.NewGuid();
        var (_, id) = site.CreatePoll(title, "0", Options);
        // A type 0 poll shows its options as one radio group named radio1.
        Assert.Contains("name=\"radio1\"", site.Get($"viewvote.aspx?ID={id}").Html);

        Assert.Contains("投票完成！", site.Vote(id, "张三", ("radio1", "绿")).Html);
        // 绿 is the second option, so the counts become 0|1|0, followed by type 0.
        Assert.Equal($"{title}|红|绿|蓝|0|1|0|0", Stored(id));
        string result = site.Get($"GetResult.aspx?ID={id}").Html;
        Assert.Contains(title, result);
        Assert.Contains("<td>绿</td><td>1 票</td>", result);
        Assert.Contains("<span id=\"count\">1</span>", result);
    }

    [Fact]
    public void MultipleChoiceVoteRaisesEveryCheckedOption()
    {
        var (_, id) = site.CreatePoll("多选" + Guid.NewGuid(), "1", Options);
        // check1$0 and check1$2 are the first and third boxes of the checkbox list, so the counts
        // become 1|0|1, followed by type 1.
        site.Vote(id, "李四", ("check1$0", "红"), ("check1$2", "蓝"));
        Assert.EndsWith("|1|0|1|1", Stored(id));
        // The count is the sum of the option counts, so one voter ticking two boxes shows 2.
        Assert.Contains("<span id=\"count\">2</span>", site.Get($"GetResult.aspx?ID={id}").Html);
    }

    [Fact]
    public void SecondVoteFromTheSameAddressIsRefused()
    {
        var (_, id) = site.CreatePoll("两次" + Guid.NewGuid(), "0", Options);
        site.Vote(id, "王五", ("radio1", "红"));
        Assert.Contains("您已经投过票了！", site.Vote(id, "王五", ("radio1", "红")).Html);
        Assert.EndsWith("|1|0|0|0", Stored(id));
    }

    [Fact]
    public void VoteAfterTheEndDateIsRefused()
    {
        var (_, id) = site.CreatePoll("过期" + Guid.NewGuid(), "0", Options, "2000-01-01");
        Assert.Contains("投票已经过期！", site.Vote(id, "赵六", ("radio1", "红")).Html);
        Assert.EndsWith("|0|0|0|0", Stored(id));
        // A refused vote also records no voter row.
        Assert.Equal("0", Site.Sql($"select count(*) from IP where voteID = {id}"));
    }

    [Fact]
    public void VoteWithoutIdGoesToThePollList() =>
        Assert.EndsWith("/Default.aspx", site.Get("viewvote.aspx").Url);
}
