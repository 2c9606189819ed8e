<%@ Page Language="C#" Inherits="Admin_Admin_Vote" %>
<html><head><title>投票管理</title></head><body><form id="form1" runat="server">
<asp:ListBox ID="ItemList" runat="server" Rows="10" />
<asp:ImageButton ID="deleteBtn" runat="server" AlternateText="删除" OnClick="deleteBtn_Click" />
<p>投票项目：<asp:TextBox ID="Item" runat="server" /> <asp:Button ID="AddBtn" runat="server" Text="添加" OnClick="AddBtn_Click" /></p>
</form></body></html>
