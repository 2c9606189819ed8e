<%@ Page Language="C#" Inherits="News_more" %>
<html><head><title>详细内容</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<h2><asp:Label ID="Ltitle" runat="server" /></h2>
<div><asp:Label ID="Lcontent" runat="server" /></div>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
