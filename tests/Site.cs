using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Starts the site with start.sh on a free port, logs in as the administrator with cookies kept, and stops it.</summary>
public class Site : IDisposable
{
    static readonly string Root = FindRoot();
    readonly Process host;
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

    public Site()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        host = Process.Start("bash", $"{Root}/start.sh {port}");
        client.BaseAddress = new Uri($"http://127.0.0.1:{port}/");
        for (int i = 0; i < 120; i++)
        {
            try { if (client.GetAsync("view.aspx").Result.IsSuccessStatusCode) { LogIn(); return; } }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new Exception("the site did not start");
    }

    public void Dispose() => Process.Start("kill", host.Id.ToString()).WaitForExit();

    static string FindRoot()
    {
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir)!;
        return dir;
    }

    /// <summary>The final address (after redirects) and the body.</summary>
    public (string Url, string Html) Get(string path) => Send(client.GetAsync(path));

    /// <summary>Get, from a new visitor with no session.</summary>
    public (string Url, string Html) GetAsStranger(string path) => Send(new HttpClient { BaseAddress = client.BaseAddress }.GetAsync(path));

    /// <summary>Logs in as the administrator that vote.sql makes.</summary>
    public (string Url, string Html) LogIn() =>
        PostBack(Get("admin/login.aspx"), ("TextBox1", "admin"), ("TextBox2", "admin888"), ("Button1", "登录"));

    /// <summary>Posts a page back: its hidden fields, then the given form fields.</summary>
    public (string Url, string Html) PostBack((string Url, string Html) page, params (string, string)[] fields)
    {
        var form = Regex.Matches(page.Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value))
            .Where(f => !fields.Any(g => g.Item1 == f.Key))
            .Concat(fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)));
        return Send(client.PostAsync(page.Url, new FormUrlEncodedContent(form)));
    }

    static (string, string) Send(Task<HttpResponseMessage> request)
    {
        var response = request.Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return (response.RequestMessage!.RequestUri!.ToString(), response.Content.ReadAsStringAsync().Result);
    }

    /// <summary>Creates a poll through admin/admin.aspx; returns the form's answer and the new poll's id.</summary>
    public ((string Url, string Html) Page, int Id) CreatePoll(string title, string type, string options, string date = "2099-12-31")
    {
        var page = PostBack(Get("admin/admin.aspx"), ("Title", title), ("votetype", type), ("vote", options), ("date", date), ("Button1", "创建投票"));
        return (page, int.Parse(Sql($"select voteid from vote where votetitle = '{title}'")));
    }

    /// <summary>Votes on viewvote.aspx?ID=id under the given name, with the given option fields.</summary>
    public (string Url, string Html) Vote(int id, string name, params (string, string)[] options) =>
        PostBack(Get($"viewvote.aspx?ID={id}"), options.Append(("votename", name)).Append(("Button1", "投票")).ToArray());

    /// <summary>What the sqlite3 shell prints for a query on the site's database.</summary>
    public static string Sql(string query)
    {
        var sqlite = Process.Start(new ProcessStartInfo("sqlite3", new[] { $"{Root}/web/App_Data/vote.db", query }) { RedirectStandardOutput = true })!;
        return sqlite.StandardOutput.ReadToEnd().Trim();
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
