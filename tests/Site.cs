/*
 * Starts a private copy of the web site for tests and gives tests ways to reach it. Site copies
 * the Web folder into a temporary folder, skipping bin entries and the db.mdb file. It then starts
 * run.sh on a free loopback port and waits until the root page answers. Sql runs statements on the
 * copy's database through the sqlite3 command, and OpenDatabaseFiles counts handles on that file
 * through /proc. Browser keeps the address, content type and HTML of the last response; Post,
 * Click, Upload and SignIn rebuild that page's form from them.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// A fresh copy of Web/ with a fresh database, served by run.sh on a free loopback port.
public sealed class Site : IDisposable
{
    /// <summary>
    /// Url ends in "/" so the relative paths that Browser requests resolve under the site root.
    /// </summary>
    public readonly string Dir, Url, Db;
    readonly Process server;

    public Site()
    {
        // Walks up from the test binaries' folder until it reaches the folder that holds run.sh.
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "run.sh"))) repo = Path.GetDirectoryName(repo);
        string web = Path.Combine(repo, "Web");
        Dir = Directory.CreateTempSubdirectory("site").FullName;
        foreach (string f in Directory.GetFiles(web, "*", SearchOption.AllDirectories))
        {
            string rel = Path.GetRelativePath(web, f);
            // Skips every relative path starting with "bin" and the database file, so the copy has
            // neither.
            if (rel.StartsWith("bin") || rel.EndsWith("db.mdb")) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, rel)));
            File.Copy(f, Path.Combine(Dir, rel));
        }
        Db = Path.Combine(Dir, "App_Data", "db.mdb");
        // Port 0 lets the system choose a free port; the listener is stopped again so that the
        // server can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        // In bash -c, $0 is run.sh and $1 is the log path; exec puts the script in bash's place,
        // so server.Id is the script's own process.
        var start = new ProcessStartInfo("bash", new[] { "-c", "exec \"$0\" > \"$1\" 2>&1", Path.Combine(repo, "run.sh"), Dir + ".log" });
        start.Environment["PORT"] = port.ToString();
        start.Environment["SITE"] = Dir;
        server = Process.Start(start);
        using var http = new HttpClient();
        // Polls every 500 ms; connection failures come through .Result as AggregateException and
        // are ignored, until the script exits or five minutes pass and the log goes into the
        // exception.
        for (var clock = Stopwatch.StartNew(); ; Thread.Sleep(500))
        {
            try { if (http.GetAsync(Url).Result.IsSuccessStatusCode) break; } catch (AggregateException) { }
            if (server.HasExited || clock.Elapsed.TotalMinutes > 5)
                throw new Exception("the site did not start: " + File.ReadAllText(Dir + ".log"));
        }
    }

    public string Sql(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Db, sql }) { RedirectStandardOutput = true });
        // Reading the output before waiting keeps sqlite3 from stalling on a full pipe; Trim drops
        // the final newline.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }

    // Handles on the database held by the processes of this machine.
    public int OpenDatabaseFiles() => Directory.GetDirectories("/proc").Sum(p =>
    {
        // Each entry in /proc/<pid>/fd is a link to an open file, and only those whose target
        // equals Db count; entries that are not processes, or cannot be read, count as zero.
        try { return Directory.GetFiles(p + "/fd").Count(fd => new FileInfo(fd).LinkTarget == Db); }
        catch (Exception) { return 0; }
    });

    public void Dispose()
    {
        // kill sends the script a termination signal; if it has not exited within ten seconds, it
        // and its child processes are killed.
        Process.Start("kill", server.Id.ToString()).WaitForExit();
        if (!server.WaitForExit(10000)) server.Kill(true);
        Directory.Delete(Dir, true);
        File.Delete(Dir + ".log");
    }
}

/// <summary>
/// Binds the name used by [Collection("site")] to one Site that xUnit shares across the collection
/// and disposes at the end.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// What a browser does: pages, cookies, and postbacks of a page's form with its hidden fields.
public class Browser
{
    readonly HttpClient http;
    public string Html, ContentType;
    public Uri Uri;

    public Browser(Site site)
    {
        // The cookie container keeps session cookies between requests; BaseAddress makes an empty
        // path the site root.
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(site.Url) };
    }

    string Read(HttpResponseMessage response)
    {
        // The final request's address, after redirects, becomes the target of later posts.
        Uri = response.RequestMessage.RequestUri;
        ContentType = response.Content.Headers.ContentType?.ToString();
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    public string Get(string path) => Read(http.GetAsync(path).Result);

    Dictionary<string, string> Form(string[] pairs)
    {
        var form = new Dictionary<string, string>();
        // Takes hidden and text inputs from the last HTML; an attribute must be double-quoted
        // after a space, and a missing one reads as an empty string.
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
            if (Attribute("type") is "hidden" or "text") form[Attribute("name")] = Attribute("value");
        }
        // Pairs go name then value, adding fields or replacing ones read from the page.
        for (int i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
        return form;
    }

    // Posts the current page's form, its hidden and text fields changed by these name/value pairs.
    public string Post(params string[] pairs) => Read(http.PostAsync(Uri, new FormUrlEncodedContent(Form(pairs))).Result);

    // Clicks a link button or pager link: the __doPostBack of the link with this text.
    // With a row's text, the link in that row of a grid; pairs change the form's fields.
    public string Click(string text, string row = null, params string[] pairs)
    {
        // With a row given, the search is narrowed to the table row holding that text; the
        // lookahead stops the match from starting in an earlier row.
        string scope = row == null ? Html : Regex.Match(Html, "<tr[^>]*>(?:(?!</tr>).)*?" + Regex.Escape(row) + ".*?</tr>", RegexOptions.Singleline).Value;
        // The page writes the postback's quotes as &#39;; the two groups capture the event target
        // and argument, and the link text must end right before "<".
        var link = Regex.Match(scope, @"__doPostBack\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\)[^>]*>" + Regex.Escape(text) + "<");
        Assert.True(link.Success, "no link " + text + " in " + Html);
        return Post(pairs.Concat(new[] { "__EVENTTARGET", link.Groups[1].Value, "__EVENTARGUMENT", link.Groups[2].Value }).ToArray());
    }

    public string Upload(string fileName, byte[] data, params string[] pairs)
    {
        var content = new MultipartFormDataContent();
        foreach (var field in Form(pairs)) content.Add(new StringContent(field.Value), field.Key);
        var file = new ByteArrayContent(data);
        // The file part is named myFile; the quotes around the name and file name are written out
        // by hand.
        file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"myFile\"", FileName = "\"" + fileName + "\"" };
        content.Add(file);
        return Read(http.PostAsync(Uri, content).Result);
    }

    public string SignIn(string name = "admin", string password = "admin")
    {
        Get("Admin/Admin_Login.aspx");
        // An image button's click arrives as its .x and .y coordinates, so posting them submits
        // the login form.
        return Post("UserName", name, "UserPwd", password, "ImageButton1.x", "1", "ImageButton1.y", "1");
    }
}
