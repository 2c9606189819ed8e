using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class FrontTests
{
    readonly Site site;
    readonly Browser browser;

    public FrontTests(Site site)
    {
        this.site = site;
        browser = new Browser(site);
    }

    string Add(string kind, string title, string img = "") =>
        site.Sql($"insert into product(pro_name,title,content,img) values('{kind}','{title}','{title} text','{img}'); select last_insert_rowid();");

    [Fact]
    public void HomeShowsNewestProductsCasesNewsAndPictureNews()
    {
        Add("product", "F1 product");
        Add("cases", "F1 case");
        Add("news", "F1 news");
        string id = Add("news", "F1 picture", "f1.jpg");
        string html = browser.Get("");
        Assert.Equal("text/html; charset=utf-8", browser.ContentType);
        Assert.Contains(">F1 product<", html);
        Assert.Contains(">F1 case<", html);
        Assert.Contains(">F1 news<", html);
        Assert.Contains("src=\"Upload/f1.jpg\"", html);
        Assert.Matches("<a id=\"HyperLink1\" href=\"news_more.aspx\\?id=" + id + "\">F1 picture</a>", html);
    }

    [Fact]
    public void NewsListPagesToSecondPage()
    {
        for (int i = 0; i < 11; i++) Add("news", "F4 news " + i);
        string second = site.Sql("select title from product where pro_name='news' order by id limit 1 offset 10");
        Assert.DoesNotContain(">" + second + "<", browser.Get("News.aspx"));
        Assert.Contains(">" + second + "<", browser.Click("2"));
    }

    [Fact]
    public void NewsItemShowsTitleAndContent()
    {
        string id = Add("news", "F5 item");
        string html = browser.Get("news_more.aspx?id=" + id);
        Assert.Contains("<span id=\"Ltitle\">F5 item</span>", html);
        Assert.Contains("F5 item text", html);
    }

    [Fact]
    public void SideBoxOnEveryFrontPage()
    {
        Add("gg", "F12 notice");
        site.Sql("insert into link(title,addurl) values('F12 link','http://link.example/'); insert into vote(VoteItem) values('F12 item');");
        foreach (string page in new[] { "", "News.aspx", "news_more.aspx?id=1", "Product.aspx", "Cases.aspx", "Customer.aspx", "Jobs.aspx", "Sale_net.aspx",
            "Contact.aspx", "Intro.aspx", "Guestbook.aspx", "WebOnlinVote.aspx", "ErrorPage.aspx" })
        {
            string html = browser.Get(page);
            Assert.Contains(">F12 notice<", html);
            Assert.Contains("<a href=\"http://link.example/\">F12 link</a>", html);
            Assert.Contains("您对本站的评价", html);
            Assert.Contains(">F12 item</label>", html);
        }
    }

    [Fact]
    public void VoteAddsOneToTheChosenItem()
    {
        string id = site.Sql("insert into vote(VoteItem,VoteCount) values('F12 vote',2); select last_insert_rowid();");
        browser.Get("WebOnlinVote.aspx");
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
        site.Sql("insert into vote(VoteItem,VoteCount) values('F13 item',5)");
        int total = int.Parse(site.Sql("select sum(VoteCount) from vote"));
        string html = browser.Get("ShowVote.aspx");
        Assert.Contains("总票数为：" + total, html);
        Assert.Contains($"<td>F13 item</td><td>5</td><td>{500 / total}%</td>", html);
        browser.Post("WebOnlineVoteBtn", "我要投票");
        Assert.Equal("/WebOnlinVote.aspx", browser.Uri.AbsolutePath);
    }

    [Fact]
    public void FailingRequestShowsErrorPage()
    {
        string html = browser.Get("news_more.aspx");
        Assert.Equal("/ErrorPage.aspx", browser.Uri.AbsolutePath);
        Assert.Contains("页面出错了", html);
    }

    [Fact]
    public void ContentReadersCloseTheirConnections()
    {
        browser.Get("");
        int before = site.OpenDatabaseFiles();
        for (int i = 0; i < 5; i++) browser.Get("");
        Assert.True(site.OpenDatabaseFiles() - before < 5);
    }

    [Theory]
    [InlineData("Product.aspx", "product")]
    [InlineData("Cases.aspx", "cases")]
    public void ListsTwelveAPageWithPreviousAndNext(string page, string kind)
    {
        for (int i = 0; i < 13; i++) Add(kind, "F2 " + kind + " " + i);
        int open = site.OpenDatabaseFiles();
        int count = int.Parse(site.Sql($"select count(*) from product where pro_name='{kind}'"));
        string html = browser.Get(page);
        Assert.Contains($"<span id=\"lblRecordCount\">{count}</span>", html);
        Assert.Contains($"<span id=\"lblPageCount\">{(count + 11) / 12}</span>", html);
        Assert.Equal(12, html.Split("<a href='news_more.aspx?id=").Length - 1);
        Assert.Contains("<a id=\"lbnPrevPage\" class=\"aspNetDisabled\">", html);
        string first = html;
        for (int shown = 1; shown < (count + 11) / 12; shown++)
            Assert.Contains($"<span id=\"lblCurrentPage\">{shown + 1}</span>", browser.Click("下一页"));
        Assert.Contains("<a id=\"lbnNextPage\" class=\"aspNetDisabled\">", browser.Html);
        Assert.DoesNotContain(Regex.Match(first, "<a href='news_more[^>]*>").Value, browser.Html);
        Assert.Contains("<span id=\"lblCurrentPage\">1</span>", browser.Click("上一页"));
        Assert.True(site.OpenDatabaseFiles() <= open);
    }

    [Theory]
    [InlineData("Customer.aspx", "customer")]
    [InlineData("Jobs.aspx", "job")]
    public void GridListsItemsOfItsKindLinkingToDetail(string page, string kind)
    {
        string id = Add(kind, "F6 " + kind);
        Assert.Contains($"<a href=\"news_more.aspx?id={id}\">F6 {kind}</a>", browser.Get(page));
    }

    [Fact]
    public void SalesNetworkListsOutlets()
    {
        site.Sql("insert into sale_net(com_name,addr,tel,fax) values('F8 company','F8 road','110','119')");
        Assert.Contains("<td>F8 company</td><td>F8 road</td><td>110</td><td>119</td>", browser.Get("Sale_net.aspx"));
    }

    [Theory]
    [InlineData("Contact.aspx", "update contact set Contact='F9 phone'", "<span id=\"LabContact\">F9 phone</span>")]
    [InlineData("Intro.aspx", "update about set About='F10 history'", "<span id=\"Lintro\">F10 history</span>")]
    public void ShowsTheStoredText(string page, string sql, string expected)
    {
        site.Sql(sql);
        Assert.Contains(expected, browser.Get(page));
    }

    [Fact]
    public void GuestbookStoresAMessage()
    {
        browser.Get("Guestbook.aspx");
        string html = browser.Post("title", "F11 标题", "UserName", "F11 name", "email", "a@b.example", "tel", "1",
            "addr", "F11 addr", "content", "F11 content", "Button1", "提交留言");
        Assert.Contains("留言成功", html);
        Assert.Equal("F11 标题|a@b.example|1|F11 addr|F11 name|F11 content",
            site.Sql("select title,email,tel,addr,name,content from guestbook where title='F11 标题'"));
    }
}
