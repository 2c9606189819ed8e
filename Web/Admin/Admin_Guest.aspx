<%@ Page Language="C#" Inherits="Admin_Admin_Guest" %>
<html><head><title>留言管理</title></head><body><form id="form1" runat="server">
<asp:DataGrid ID="GuestList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" PagerStyle-Mode="NumericPages" OnDeleteCommand="GuestList_DeleteCommand" OnItemDataBound="GuestList_ItemDataBound" OnPageIndexChanged="GuestList_PageIndexChanged"><Columns>
<asp:TemplateColumn HeaderText="留言"><ItemTemplate><b><%# Eval("title") %></b> <%# Eval("name") %> <%# Eval("email") %> <%# Eval("tel") %> <%# Eval("addr") %><br /><%# Eval("content") %></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn HeaderText="操作" Text="删除" CommandName="Delete" />
</Columns></asp:DataGrid>
</form></body></html>
