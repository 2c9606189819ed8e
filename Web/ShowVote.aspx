<%@ Page Language="C#" Inherits="ShowVote" %>
<html><head id="Head1" runat="server"><title>投票结果</title></head><body><form id="Form1" runat="server">
<asp:DataGrid ID="VoteList" runat="server" AutoGenerateColumns="False"><Columns>
<asp:BoundColumn HeaderText="投票项目" DataField="VoteItem" />
<asp:BoundColumn HeaderText="票数" DataField="VoteCount" />
<asp:TemplateColumn HeaderText="百分比"><ItemTemplate><%# FormatVoteCount(Eval("VoteCount").ToString()) %>%</ItemTemplate></asp:TemplateColumn>
</Columns></asp:DataGrid>
<asp:Label ID="VoteMessage" runat="server" />
<asp:Button ID="WebOnlineVoteBtn" runat="server" Text="我要投票" OnClick="WebOnlineVoteBtn_Click" />
</form></body></html>
