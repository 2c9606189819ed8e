<%@ Page Language="C#" Inherits="_Default" %>
<html><head><title>首页</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<h3>最新产品</h3>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4"><ItemTemplate><a href='news_more.aspx?id=<%# Eval("id") %>'><%# Eval("title") %></a></ItemTemplate></asp:DataList>
<h3>成功案例</h3>
<asp:DataList ID="DataList3" runat="server" RepeatColumns="4"><ItemTemplate><a href='news_more.aspx?id=<%# Eval("id") %>'><%# Eval("title") %></a></ItemTemplate></asp:DataList>
<h3>新闻动态</h3>
<asp:DataGrid ID="GridList" runat="server" AutoGenerateColumns="False" ShowHeader="False"><Columns>
<asp:HyperLinkColumn DataTextField="title" DataNavigateUrlField="id" DataNavigateUrlFormatString="news_more.aspx?id={0}" />
</Columns></asp:DataGrid>
<asp:Image ID="Image1" runat="server" AlternateText="图片新闻" /><asp:HyperLink ID="HyperLink1" runat="server" />
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
