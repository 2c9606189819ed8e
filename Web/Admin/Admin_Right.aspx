<%@ Page Language="C#" Inherits="Admin_Admin_Right" %>
<html><head><title>服务器信息</title></head><body>
<table>
<tr><td>服务器名</td><td><asp:Label ID="LabName" runat="server" /></td></tr>
<tr><td>服务器IP</td><td><asp:Label ID="LabIp" runat="server" /></td></tr>
<tr><td>服务器软件</td><td><asp:Label ID="LabIis" runat="server" /></td></tr>
<tr><td>端口</td><td><asp:Label ID="Labdk" runat="server" /></td></tr>
<tr><td>路径</td><td><asp:Label ID="LabPath" runat="server" /></td></tr>
<tr><td>操作系统</td><td><asp:Label ID="LabWin" runat="server" /></td></tr>
<tr><td>脚本超时</td><td><asp:Label ID="LabSe" runat="server" /></td></tr>
<tr><td>服务器时间</td><td><asp:Label ID="LabTime" runat="server" /></td></tr>
</table>
</body></html>
