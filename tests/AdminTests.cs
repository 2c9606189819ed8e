/*
 * Drives the admin pages through a Browser that signs in, gets, posts, uploads and clicks, and
 * checks each result both in the returned HTML and in the database through site.Sql. Both classes
 * are in the "site" xUnit collection, so they share one Site fixture and their tests never run in
 * parallel. Tests use distinct titles so their rows do not clash. AdminListTests signs in from its
 * constructor, which xUnit calls for every test; AdminTests signs in inside each test that needs
 * it.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class AdminTests
{
    readonly Site site;
    readonly Browser browser;

    public AdminTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
    }

    [Fact]
    public void SignInReachesTheFrames()
    {
        // Signing in must leave no more database files open than it found, so a connection the
        // sign-in path leaves open fails here.
        int open = site.OpenDatabaseFiles();
        browser.SignIn();
        Assert.True(site.OpenDatabaseFiles() <= open);
        Assert.Equal("/Admin/Admin_Main.aspx", browser.Uri.AbsolutePath);
        foreach (string frame in new[] { "Admin_Left.aspx", "Admin_Right.aspx", "Admin_Bottom.aspx" })
            Assert.Contains("src=\"" + frame + "\"", browser.Html);
        string menu = browser.Get("Admin/Admin_Left.aspx");
        Assert.Contains("星辰网络", menu);
        Assert.Contains("href=\"Admin_Add.aspx?action=gg\"", menu);
        // The right frame shows the server's host name, so it is compared with Dns.GetHostName on
        // the test machine.
        Assert.Contains("<span id=\"LabName\">" + System.Net.Dns.GetHostName() + "</span>", browser.Get("Admin/Admin_Right.aspx"));
        Assert.Contains("LinkButton1", browser.Get("Admin/Admin_Bottom.aspx"));
    }

    [Fact]
    public void WrongPasswordAndNoSessionAreRefused()
    {
        Assert.Contains("请您正确输入", browser.SignIn("admin", "wrong"));
        // Without a session the main page shows the re-login message instead of the frameset.
        Assert.Contains("为了系统安全，请您重新登陆", browser.Get("Admin/Admin_Main.aspx"));
        Assert.DoesNotContain("<frameset", browser.Html);
    }

    [Fact]
    public void SignOutEndsTheSession()
    {
        browser.SignIn();
        Assert.Contains("已安全退出", browser.Get("Admin/LoginOut.aspx"));
        // After signing out, every other admin page must refuse too, not just the main page.
        Assert.Contains("为了系统安全，请您重新登陆", browser.Get("Admin/Admin_About.aspx"));
    }

    [Theory]
    [InlineData("Admin/Admin_About.aspx", "Intro.aspx", "企业简介更新成功")]
    [InlineData("Admin/Admin_Contact.aspx", "Contact.aspx", "联系我们更新成功")]
    public void SavedTextShowsAgainAndOnTheFrontPage(string page, string front, string alert)
    {
        browser.SignIn();
        browser.Get(page);
        // The update alert comes back in the post's reply; the next two gets check the text was
        // stored, in the admin textarea and on the front page.
        Assert.Contains(alert, browser.Post("TxtContent", "Saved " + page, "BtnSubmit", "更新"));
        Assert.Contains("Saved " + page + "</textarea>", browser.Get(page));
        Assert.Contains("Saved " + page, browser.Get(front));
    }

    [Fact]
    public void SiteSettingsAreSaved()
    {
        browser.SignIn();
        browser.Get("Admin/Admin_Config.aspx");
        browser.Post("TxtTitle", "Site title", "TxtGj", "Site keywords", "TxtDes", "Site description", "BtnSubmit", "保存");
        string html = browser.Get("Admin/Admin_Config.aspx");
        foreach (string value in new[] { "Site title", "Site keywords", "Site description" })
            Assert.Contains("value=\"" + value + "\"", html);
    }

    [Fact]
    public void AddsAnItemWithoutAPicture()
    {
        browser.SignIn();
        browser.Get("Admin/Admin_Add.aspx?action=job");
        // An empty file name with no bytes posts the form without a picture.
        Assert.Contains("数据添加成功", browser.Upload("", new byte[0], "TxtTitle", "Added job", "TxtContent", "Added duties", "BtnSubmit", "添加"));
        // The expected text is the content, then '|', then an empty img.
        Assert.Equal("Added duties|", site.Sql("select content, img from product where pro_name='job' and title='Added job'"));
        browser.Get("Admin/Admin_Add.aspx?action=it's");
        Assert.Contains("window.location.href='Admin_Add.aspx?action=it\\u0027s'</script>", browser.Upload("", new byte[0], "TxtTitle", "Added it", "BtnSubmit", "添加"));
    }

    [Fact]
    public async Task AddsNewsWithAPictureShownOnTheHomePage()
    {
        browser.SignIn();
        browser.Get("Admin/Admin_Add.aspx?action=news");
        // A minimal body starting with the JPEG start marker and ending with the end marker,
        // compared byte for byte after upload.
        byte[] jpg = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 };
        Assert.Contains("数据添加成功", browser.Upload("photo.jpg", jpg, "TxtTitle", "Added news", "TxtContent", "Added text", "BtnSubmit", "添加"));
        string img = site.Sql("select img from product where pro_name='news' and title='Added news'");
        // The name stored for photo.jpg ends in upper-case .JPG.
        Assert.EndsWith(".JPG", img);
        Assert.Equal(jpg, File.ReadAllBytes(Path.Combine(site.Dir, "Upload", img)));
        Assert.Contains("<img id=\"Image1\" src=\"Upload/" + img + "\"", browser.Get(""));
        // The same bytes must also come back over HTTP from the Upload folder.
        Assert.Equal(jpg, await new HttpClient().GetByteArrayAsync(site.Url + "Upload/" + img));
    }

    [Fact]
    public void RefusesAWrongTypeAndAPictureOver200K()
    {
        browser.SignIn();
        browser.Get("Admin/Admin_Add.aspx?action=product");
        Assert.Contains("请选择正确的的图片", browser.Upload("notes.txt", new byte[10], "TxtTitle", "Added wrong", "BtnSubmit", "添加"));
        browser.Get("Admin/Admin_Add.aspx?action=product");
        // 200 * 1024 + 1 = 204801 bytes, one past the 200K limit.
        Assert.Contains("图片大小不能大于200K", browser.Upload("big.gif", new byte[200 * 1024 + 1], "TxtTitle", "Added big", "BtnSubmit", "添加"));
        // Neither refused upload may leave a row.
        Assert.Equal("0", site.Sql("select count(*) from product where title like 'Added wrong' or title like 'Added big'"));
    }

    [Fact]
    public void ListsItemsOfAKindAndDeletesOne()
    {
        // Two kinds are inserted so the listing for p=customer can be shown to leave out the other
        // kind.
        site.Sql("insert into product(pro_name,title) values('customer','Kind customer'),('cases','Kind case')");
        browser.SignIn();
        string html = browser.Get("Admin/Admin_Gg.aspx?p=customer");
        Assert.Contains("<td>Kind customer</td>", html);
        Assert.DoesNotContain("Kind case", html);
        // Clicks delete in the row showing this title; the reply must no longer list it.
        Assert.DoesNotContain("Kind customer", browser.Click("删除", "Kind customer"));
        Assert.Equal("0", site.Sql("select count(*) from product where title='Kind customer'"));
    }
}

[Collection("site")]
public class AdminListTests
{
    readonly Site site;
    readonly Browser browser;

    public AdminListTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
        // Each test here starts signed in, since xUnit builds a new instance per test.
        browser.SignIn();
    }

    [Fact]
    public void AddedOutletShowsInBothLists()
    {
        browser.Get("Admin/Admin_Sale.aspx");
        Assert.Contains("添加成功", browser.Post("TxtTitle", "New company", "TxtAddr", "New road", "TxtSale", "120", "TxtFax", "121", "BtnSubmit", "添加"));
        string row = "<td>New company</td><td>New road</td><td>120</td><td>121</td>";
        Assert.Contains(row, browser.Get("Admin/Admin_SaleList.aspx"));
        Assert.Contains(row, browser.Get("Sale_net.aspx"));
    }

    [Fact]
    public void DeletesAnOutlet()
    {
        site.Sql("insert into sale_net(com_name) values('Closed company')");
        browser.Get("Admin/Admin_SaleList.aspx");
        Assert.Contains("删除成功", browser.Click("删除", "Closed company"));
        Assert.Equal("0", site.Sql("select count(*) from sale_net where com_name='Closed company'"));
    }

    [Fact]
    public void ListsAndDeletesGuestbookMessages()
    {
        site.Sql("insert into guestbook(title,name,content) values('Guest title','Guest name','Guest content')");
        Assert.Contains("Guest content", browser.Get("Admin/Admin_Guest.aspx"));
        Assert.DoesNotContain("Guest title", browser.Click("删除", "Guest title"));
        Assert.Equal("0", site.Sql("select count(*) from guestbook where title='Guest title'"));
    }

    [Fact]
    public void AddsALinkOnceAndShowsItInTheSideBox()
    {
        browser.Get("Admin/Admin_LinkAdd.aspx");
        Assert.Contains("添加成功", browser.Post("TxtTitle", "Friend link", "TxtAddurl", "http://friend.example/", "Button1", "添加"));
        Assert.Contains("<a href=\"http://friend.example/\">Friend link</a>", browser.Get(""));
        browser.Get("Admin/Admin_LinkAdd.aspx");
        // Same title with another address is refused, so duplicates are caught by title, and one
        // row remains.
        Assert.Contains("该链接已存在", browser.Post("TxtTitle", "Friend link", "TxtAddurl", "http://other.example/", "Button1", "添加"));
        Assert.Equal("1", site.Sql("select count(*) from link where title='Friend link'"));
    }

    // The name of the grid's edit box that holds this value.
    static string TextBoxOf(string html, string value) => Regex.Match(html, "value=\"" + value + "\" name=\"([^\"]*)\"").Groups[1].Value;

    [Fact]
    public void EditsAndDeletesALink()
    {
        site.Sql("insert into link(title,addurl) values('Friend old','http://old.example/')");
        browser.Get("Admin/Admin_LinkAdd.aspx");
        string html = browser.Click("编辑", "Friend old");
        // Submits the update with the two edit boxes, found by their current values, set to the
        // new ones.
        browser.Click("更新", null, TextBoxOf(html, "Friend old"), "Friend new", TextBoxOf(html, "http://old.example/"), "http://new.example/");
        Assert.Equal("http://new.example/", site.Sql("select addurl from link where title='Friend new'"));
        browser.Click("删除", "Friend new");
        Assert.Equal("0", site.Sql("select count(*) from link where title='Friend new'"));
    }

    [Fact]
    public void AddsAnAccountOnceThatCanSignIn()
    {
        browser.Get("Admin/Admin_User.aspx");
        Assert.Contains("添加成功", browser.Post("UserName", "clerk", "UserPwd", "first", "Button1", "添加"));
        browser.Get("Admin/Admin_User.aspx");
        Assert.Contains("该用户名已存在", browser.Post("UserName", "clerk", "UserPwd", "again", "Button1", "添加"));
        Assert.Equal("1", site.Sql("select count(*) from admin where admin='clerk'"));
        // The stored password differs from the typed one, and the list page never shows it.
        Assert.NotEqual("first", site.Sql("select pwd from admin where admin='clerk'"));
        Assert.DoesNotContain("first", browser.Get("Admin/Admin_User.aspx"));
        var other = new Browser(site);
        // A second Browser signs in with the new account in its own session.
        other.SignIn("clerk", "first");
        Assert.Equal("/Admin/Admin_Main.aspx", other.Uri.AbsolutePath);
    }

    [Fact]
    public void ChangesAPasswordAndDeletesAnAccount()
    {
        browser.Get("Admin/Admin_User.aspx");
        browser.Post("UserName", "editor", "UserPwd", "old", "Button1", "添加");
        browser.Get("Admin/Admin_User.aspx");
        string html = browser.Click("编辑", "editor");
        // The value goes into TextBoxOf's pattern unescaped, so "[^\"]*" matches the first edit
        // box, whatever it holds.
        browser.Click("更新", null, TextBoxOf(html, "[^\"]*"), "new");
        Assert.NotEqual("new", site.Sql("select pwd from admin where admin='editor'"));
        var other = new Browser(site);
        other.SignIn("editor", "new");
        Assert.Equal("/Admin/Admin_Main.aspx", other.Uri.AbsolutePath);
        browser.Click("删除", "editor");
        Assert.Equal("0", site.Sql("select count(*) from admin where admin='editor'"));
    }

    // Deleting the only row of a grid's last page shows the page before it.
    [Theory]
    [InlineData("Admin/Admin_Guest.aspx", "guestbook(title) values('{0}')", "guestbook", 10)]
    [InlineData("Admin/Admin_Gg.aspx?p=gg", "product(pro_name,title) values('gg','{0}')", "product where pro_name='gg'", 20)]
    [InlineData("Admin/Admin_User.aspx", "admin(admin) values('{0}')", "admin", 20)]
    public void DeletingTheLastPagesOnlyRowShowsThePageBefore(string page, string insert, string rows, int pageSize)
    {
        // The table is the first word of rows, e.g. "product" from "product where pro_name='gg'";
        // last is the highest id before the test, or 0 on an empty table, so only added rows are
        // removed at the end.
        string table = rows.Split(' ')[0], last = site.Sql("select coalesce(max(id), 0) from " + table);
        int count = int.Parse(site.Sql("select count(*) from " + rows)), added = 0;
        // Adds at least two rows and stops once one row is left on the last page: with count 7 and
        // pageSize 10 it adds P100 to P103, giving 11 rows.
        while (added < 2 || (count + added) % pageSize != 1)
            site.Sql("insert into " + string.Format(insert, "P" + (100 + added++)));
        browser.Get(page);
        // The last page number: 11 / 10 + 1 = 2 in that example.
        browser.Click(((count + added) / pageSize + 1).ToString());
        // Deleting P103, the newest, must show P102, the row of the page before.
        Assert.Contains("P" + (98 + added), browser.Click("删除", "P" + (99 + added)));
        site.Sql("delete from " + table + " where id > " + last);
    }

    [Fact]
    public void AddsAndDeletesAVoteItem()
    {
        browser.Get("Admin/Admin_Vote.aspx");
        // Adds the item; its VoteID is then read back to select it in the list box.
        browser.Post("Item", "Poll item", "AddBtn", "添加");
        string id = site.Sql("select VoteID from vote where VoteItem='Poll item'");
        Assert.Contains(">Poll item</label>", browser.Get(""));
        Assert.Contains("<td>Poll item</td>", browser.Get("ShowVote.aspx"));
        browser.Get("Admin/Admin_Vote.aspx");
        // deleteBtn.x and deleteBtn.y are the click coordinates an image button posts; ItemList
        // set to the id selects the item to delete.
        Assert.DoesNotContain("Poll item", browser.Post("ItemList", id, "deleteBtn.x", "1", "deleteBtn.y", "1"));
        Assert.Equal("0", site.Sql("select count(*) from vote where VoteItem='Poll item'"));
    }
}
