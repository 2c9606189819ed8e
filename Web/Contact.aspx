<%@ Page Language="C#" Inherits="Contact" %>
<html><head><title>联系我们</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<h2>联系我们</h2>
<asp:Label ID="LabContact" runat="server" />
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
