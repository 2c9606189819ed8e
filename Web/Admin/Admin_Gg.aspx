<%@ Page Language="C#" Inherits="Admin_Admin_Gg" %>
<html><head><title>内容管理</title></head><body><form id="form1" runat="server">
<asp:DataGrid ID="GgGrid" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" PagerStyle-Mode="NumericPages" OnDeleteCommand="GgGrid_DeleteCommand" OnItemDataBound="GgGrid_ItemDataBound" OnPageIndexChanged="GgGrid_PageIndexChanged"><Columns>
<asp:BoundColumn HeaderText="编号" DataField="id" />
<asp:BoundColumn HeaderText="标题" DataField="title" />
<asp:ButtonColumn HeaderText="操作" Text="删除" CommandName="Delete" />
</Columns></asp:DataGrid>
</form></body></html>
