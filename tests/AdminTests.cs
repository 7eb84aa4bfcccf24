/*
 * Drives the administrator pages through the shared Site fixture, whose client logged in when the
 * site started. The login test shows that a wrong password also ends the existing session and then
 * logs in again, so the shared client is left logged in for the other tests. The deletion test
 * checks that a poll and its voter list are visible before delvote and gone after it.
 */
using Xunit;

[Collection("site")]
public class AdminTests(Site site)
{
    [Fact]
    public void LoginChecksTheAdminTable()
    {
        var wrong = site.PostBack(site.Get("admin/login.aspx"), ("TextBox1", "admin"), ("TextBox2", "wrong"), ("Button1", "登录"));
        Assert.EndsWith("/admin/login.aspx", wrong.Url);
        // The client was logged in before, so this redirect means the failed attempt dropped its
        // session.
        Assert.EndsWith("/admin/login.aspx", site.Get("admin/admin.aspx").Url);

        // Logging in again restores the session the other tests in the collection rely on.
        Assert.EndsWith("/admin/admin.aspx", site.LogIn().Url);
    }

    [Fact]
    public void DeletingAPollRemovesItAndItsVoters()
    {
        var (_, id) = site.CreatePoll("删除" + Guid.NewGuid(), "0", "是\r\n否");
        site.Vote(id, "钱七", ("radio1", "是"));
        string voters = site.Get($"admin/ViewUser.aspx?ID={id}").Html;
        // Votes from the test client are recorded under the loopback address.
        Assert.Contains("<td>127.0.0.1</td><td>钱七</td>", voters);
        Assert.EndsWith("/admin/login.aspx", site.GetAsStranger($"admin/ViewUser.aspx?ID={id}").Url);
        Assert.EndsWith("/admin/login.aspx", site.GetAsStranger($"admin/delvote.aspx?ID={id}").Url);
        Assert.Contains($"viewvote.aspx?ID={id}\"", site.Get("Default.aspx").Html);

        Assert.EndsWith("/admin/admin.aspx", site.Get($"admin/delvote.aspx?ID={id}").Url);
        Assert.DoesNotContain($"viewvote.aspx?ID={id}\"", site.Get("Default.aspx").Html);
        Assert.DoesNotContain($"delvote.aspx?ID={id}\"", site.Get("admin/admin.aspx").Html);
        Assert.DoesNotContain("钱七", site.Get($"admin/ViewUser.aspx?ID={id}").Html);
        // Without an ID, delvote sends even a logged-in administrator to the login page.
        Assert.EndsWith("/admin/login.aspx", site.Get("admin/delvote.aspx").Url);
    }

    [Fact]
    public void CeshiWritesYesOnlyWhenTheBoxIsChecked()
    {
        var page = site.Get("ceshi.aspx");
        // __EVENTTARGET makes the post look like the checkbox's auto-postback; sending "on" means
        // checked, leaving the field out means unchecked.
        Assert.StartsWith("yes", site.PostBack(page, ("__EVENTTARGET", "CheckBox1"), ("CheckBox1", "on")).Html);
        Assert.DoesNotContain("yes", site.PostBack(page, ("__EVENTTARGET", "CheckBox1")).Html);
    }

    [Fact]
    public void ViewOpens() => Assert.Contains("<form", site.Get("view.aspx").Html);
}
