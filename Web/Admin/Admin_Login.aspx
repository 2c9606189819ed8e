<%@ Page Language="C#" Inherits="Admin_Admin_Login" %>
<html><head><title>后台管理登录</title></head><body><form id="form1" runat="server">
<p>用户名：<asp:TextBox ID="UserName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="UserPwd" runat="server" TextMode="Password" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
</form></body></html>
