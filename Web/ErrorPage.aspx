<%@ Page Language="C#" Inherits="ErrorPage" %>
<html><head><title>出错了</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<p>对不起，您访问的页面出错了，请返回<a href="Default.aspx">首页</a>。</p>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
