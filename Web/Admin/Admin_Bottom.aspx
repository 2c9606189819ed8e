<%@ Page Language="C#" Inherits="Admin_Admin_Bottom" %>
<html><head><title>版权</title></head><body><form id="form1" runat="server">
企业网站后台管理 <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">技术支持</asp:LinkButton>
</form></body></html>
