<%@ Page Language="C#" Inherits="Intro" %>
<html><head><title>企业简介</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<h2>企业简介</h2>
<asp:Label ID="Lintro" runat="server" />
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
