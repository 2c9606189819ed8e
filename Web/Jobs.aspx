<%@ Page Language="C#" Inherits="Jobs" %>
<html><head><title>人才招聘</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<asp:DataGrid ID="NewGrid" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" PagerStyle-Mode="NumericPages" OnPageIndexChanged="DataGrid1_Page"><Columns>
<asp:HyperLinkColumn HeaderText="职位" DataTextField="title" DataNavigateUrlField="id" DataNavigateUrlFormatString="news_more.aspx?id={0}" />
</Columns></asp:DataGrid>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
