<%@ Page Language="C#" %>
<html><head><title>在线投票</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<p>请在左侧选择您要投票的项目。</p>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
