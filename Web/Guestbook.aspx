<%@ Page Language="C#" Inherits="Guestbook" %>
<html><head><title>留言</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<p>标题：<input name="title" /></p>
<p>姓名：<input name="UserName" /></p>
<p>邮箱：<input name="email" /></p>
<p>电话：<input name="tel" /></p>
<p>地址：<input name="addr" /></p>
<p>内容：<textarea name="content" rows="5" cols="40"></textarea></p>
<asp:Button ID="Button1" runat="server" Text="提交留言" OnClick="Button1_Click" />
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
