<%@ Page Language="C#" Inherits="Admin_Admin_SaleList" %>
<html><head><title>销售网络</title></head><body><form id="form1" runat="server">
<asp:DataGrid ID="GridList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" PagerStyle-Mode="NumericPages" OnDeleteCommand="GridList_DeleteCommand" OnPageIndexChanged="GridList_PageIndexChanged"><Columns>
<asp:BoundColumn HeaderText="公司名称" DataField="com_name" />
<asp:BoundColumn HeaderText="地址" DataField="addr" />
<asp:BoundColumn HeaderText="电话" DataField="tel" />
<asp:BoundColumn HeaderText="传真" DataField="fax" />
<asp:ButtonColumn HeaderText="操作" Text="删除" CommandName="Delete" />
</Columns></asp:DataGrid>
</form></body></html>
