<%@ Control Language="C#" Inherits="Controllers_Left" %>
<div>
<h4>公告</h4>
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" ShowHeader="False"><Columns>
<asp:HyperLinkColumn DataTextField="title" DataNavigateUrlField="id" DataNavigateUrlFormatString="~/news_more.aspx?id={0}" />
</Columns></asp:DataGrid>
<h4>友情链接</h4>
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="False" ShowHeader="False"><Columns>
<asp:HyperLinkColumn DataTextField="title" DataNavigateUrlField="addurl" />
</Columns></asp:DataGrid>
<h4><asp:Label ID="LabTitle" runat="server" /></h4>
<asp:RadioButtonList ID="RadioButtonList1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="投票" OnClick="Button1_Click" /> <a href="ShowVote.aspx">查看结果</a>
</div>
