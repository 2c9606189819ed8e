/*
 * Exercises the site's public pages the way a visitor would, with each test using a Browser
 * against the one running Site that the "site" collection shares. Tests put rows straight into the
 * database through Site.Sql, then fetch or post pages and look for those rows in the HTML. Rows
 * pile up across tests because the database is shared, so tests look for their own new titles or
 * work out expected numbers from the database rather than assuming empty tables. xUnit builds the
 * class again for each test, so each test gets a new Browser with no cookies.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class FrontTests
{
    /// <summary>
    /// The shared fixture, the same Site instance in every test of the collection.
    /// </summary>
    readonly Site site;
    readonly Browser browser;

    public FrontTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
    }

    /// <summary>
    /// Inserts a product row whose pro_name is the kind and whose content is the title plus "
    /// text", and returns the new id that sqlite3 prints from last_insert_rowid in the same call;
    /// titles here hold no single quote because they are placed straight inside the SQL literals.
    /// </summary>
    string Add(string kind, string title, string img = "") =>
        site.Sql($"insert into product(pro_name,title,content,img) values('{kind}','{title}','{title} text','{img}'); select last_insert_rowid();");

    [Fact]
    public void HomeShowsNewestProductsCasesNewsAndPictureNews()
    {
        Add("product", "Home product");
        Add("cases", "Home case");
        Add("news", "Home news");
        string id = Add("news", "Home picture", "home.jpg");
        string html = browser.Get("");
        Assert.Equal("text/html; charset=utf-8", browser.ContentType);
        Assert.Contains(">Home product<", html);
        Assert.Contains(">Home case<", html);
        Assert.Contains(">Home news<", html);
        Assert.Contains("src=\"Upload/home.jpg\"", html);
        // Assert.Matches takes a regular expression, hence the escaped question mark before the
        // id.
        Assert.Matches("<a id=\"HyperLink1\" href=\"news_more.aspx\\?id=" + id + "\">Home picture</a>", html);
    }

    [Fact]
    public void NewsListPagesToSecondPage()
    {
        for (int i = 0; i < 11; i++) Add("news", "Listed news " + i);
        // Picks the row at offset 10 in id order, which the first list page must not show and the
        // page reached through the "2" pager link must show.
        string second = site.Sql("select title from product where pro_name='news' order by id limit 1 offset 10");
        Assert.DoesNotContain(">" + second + "<", browser.Get("News.aspx"));
        Assert.Contains(">" + second + "<", browser.Click("2"));
    }

    [Fact]
    public void NewsItemShowsTitleAndContent()
    {
        string id = Add("news", "Detail item");
        string html = browser.Get("news_more.aspx?id=" + id);
        Assert.Contains("<span id=\"Ltitle\">Detail item</span>", html);
        Assert.Contains("Detail item text", html);
    }

    [Fact]
    public void SideBoxOnEveryFrontPage()
    {
        Add("gg", "Side notice");
        site.Sql("insert into link(title,addurl) values('Side link','http://link.example/'); insert into vote(VoteItem) values('Side item');");
        // Covers every front page, including a news detail for id 1 and the error page, since each
        // must carry the side box.
        foreach (string page in new[] { "", "News.aspx", "news_more.aspx?id=1", "Product.aspx", "Cases.aspx", "Customer.aspx", "Jobs.aspx", "Sale_net.aspx",
            "Contact.aspx", "Intro.aspx", "Guestbook.aspx", "WebOnlinVote.aspx", "ErrorPage.aspx" })
        {
            string html = browser.Get(page);
            Assert.Contains(">Side notice<", html);
            Assert.Contains("<a href=\"http://link.example/\">Side link</a>", html);
            Assert.Contains("您对本站的评价", html);
            Assert.Contains(">Side item</label>", html);
        }
    }

    [Fact]
    public void VoteAddsOneToTheChosenItem()
    {
        // Starting the count at 2 means one vote must store exactly 3.
        string id = site.Sql("insert into vote(VoteItem,VoteCount) values('Side vote',2); select last_insert_rowid();");
        browser.Get("WebOnlinVote.aspx");
        // Left1$ is the name prefix of the vote box's controls; posting the radio list value with
        // the button's name and caption submits the chosen item.
        Assert.Contains("投票成功", browser.Post("Left1$RadioButtonList1", id, "Left1$Button1", "投票"));
        Assert.Equal("3", site.Sql("select VoteCount from vote where VoteID=" + id));
    }

    [Fact]
    public void VoteWithNoneChosenAlerts()
    {
        browser.Get("WebOnlinVote.aspx");
        Assert.Contains("请选择您要投票的项目", browser.Post("Left1$Button1", "投票"));
    }

    [Fact]
    public void ShowVoteGivesTotalAndPercentages()
    {
        site.Sql("insert into vote(VoteItem,VoteCount) values('Counted item',5)");
        // The total comes from the database because other tests also add votes.
        int total = int.Parse(site.Sql("select sum(VoteCount) from vote"));
        string html = browser.Get("ShowVote.aspx");
        Assert.Contains("总票数为：" + total, html);
        // The percentage is 5*100/total in integer division: with a total of 8 it is 62.
        Assert.Contains($"<td>Counted item</td><td>5</td><td>{500 / total}%</td>", html);
        browser.Post("WebOnlineVoteBtn", "我要投票");
        // Uri comes from the response's final request, so it shows where the button's redirect
        // landed.
        Assert.Equal("/WebOnlinVote.aspx", browser.Uri.AbsolutePath);
    }

    [Fact]
    public void FailingRequestShowsErrorPage()
    {
        // A detail page with no id fails on the server and is sent to the error page.
        string html = browser.Get("news_more.aspx");
        Assert.Equal("/ErrorPage.aspx", browser.Uri.AbsolutePath);
        Assert.Contains("页面出错了", html);
    }

    [Fact]
    public void ContentReadersCloseTheirConnections()
    {
        // A first request comes before the count so that handles opened once for the whole process
        // are not counted.
        browser.Get("");
        int before = site.OpenDatabaseFiles();
        for (int i = 0; i < 5; i++) browser.Get("");
        // Five more pages must not leave five more handles, one per request.
        Assert.True(site.OpenDatabaseFiles() - before < 5);
    }

    [Theory]
    [InlineData("Product.aspx", "product")]
    [InlineData("Cases.aspx", "cases")]
    public void ListsTwelveAPageWithPreviousAndNext(string page, string kind)
    {
        // Thirteen items guarantee at least two pages of twelve.
        for (int i = 0; i < 13; i++) Add(kind, "Paged " + kind + " " + i);
        int open = site.OpenDatabaseFiles();
        int count = int.Parse(site.Sql($"select count(*) from product where pro_name='{kind}'"));
        string html = browser.Get(page);
        Assert.Contains($"<span id=\"lblRecordCount\">{count}</span>", html);
        // (count + 11) / 12 rounds up: 13 items give 2 pages, 24 give 2, 25 give 3.
        Assert.Contains($"<span id=\"lblPageCount\">{(count + 11) / 12}</span>", html);
        // On the first page every one of the twelve slots is filled, so twelve detail links
        // appear.
        Assert.Equal(12, html.Split("<a href='news_more.aspx?id=").Length - 1);
        Assert.Contains("<a id=\"lbnPrevPage\" class=\"aspNetDisabled\">", html);
        string first = html;
        // Clicks next until the last page, checking that each click shows the following page
        // number.
        for (int shown = 1; shown < (count + 11) / 12; shown++)
            Assert.Contains($"<span id=\"lblCurrentPage\">{shown + 1}</span>", browser.Click("下一页"));
        Assert.Contains("<a id=\"lbnNextPage\" class=\"aspNetDisabled\">", browser.Html);
        // The first page's first detail link must not show up again on the last page.
        Assert.DoesNotContain(Regex.Match(first, "<a href='news_more[^>]*>").Value, browser.Html);
        Assert.Contains("<span id=\"lblCurrentPage\">1</span>", browser.Click("上一页"));
        // Paging through all pages must not leave more open handles on the database than before.
        Assert.True(site.OpenDatabaseFiles() <= open);
    }

    [Theory]
    [InlineData("Customer.aspx", "customer")]
    [InlineData("Jobs.aspx", "job")]
    public void GridListsItemsOfItsKindLinkingToDetail(string page, string kind)
    {
        string id = Add(kind, "Grid " + kind);
        Assert.Contains($"<a href=\"news_more.aspx?id={id}\">Grid {kind}</a>", browser.Get(page));
    }

    [Fact]
    public void SalesNetworkListsOutlets()
    {
        site.Sql("insert into sale_net(com_name,addr,tel,fax) values('Outlet company','Outlet road','110','119')");
        Assert.Contains("<td>Outlet company</td><td>Outlet road</td><td>110</td><td>119</td>", browser.Get("Sale_net.aspx"));
    }

    [Theory]
    [InlineData("Contact.aspx", "update contact set Contact='Contact phone'", "<span id=\"LabContact\">Contact phone</span>")]
    [InlineData("Intro.aspx", "update about set About='Intro history'", "<span id=\"Lintro\">Intro history</span>")]
    public void ShowsTheStoredText(string page, string sql, string expected)
    {
        // Each statement updates every row of its table, so whichever row the page reads holds the
        // text.
        site.Sql(sql);
        Assert.Contains(expected, browser.Get(page));
    }

    [Fact]
    public void GuestbookStoresAMessage()
    {
        browser.Get("Guestbook.aspx");
        // Post keeps the page's hidden fields and replaces the text fields with these values;
        // Button1 with its caption marks the submit button.
        string html = browser.Post("title", "Message 标题", "UserName", "Message name", "email", "a@b.example", "tel", "1",
            "addr", "Message addr", "content", "Message content", "Button1", "提交留言");
        Assert.Contains("留言成功", html);
        // sqlite3 prints the columns of a row joined by "|".
        Assert.Equal("Message 标题|a@b.example|1|Message addr|Message name|Message content",
            site.Sql("select title,email,tel,addr,name,content from guestbook where title='Message 标题'"));
    }
}
