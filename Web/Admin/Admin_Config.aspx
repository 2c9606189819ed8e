<%@ Page Language="C#" Inherits="Admin_Admin_Config" %>
<html><head><title>网站设置</title></head><body><form id="form1" runat="server">
<p>网站标题：<asp:TextBox ID="TxtTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTitle" ErrorMessage="请输入网站标题" /></p>
<p>关键字：<asp:TextBox ID="TxtGj" runat="server" /></p>
<p>网站描述：<asp:TextBox ID="TxtDes" runat="server" /></p>
<asp:Button ID="BtnSubmit" runat="server" Text="保存" OnClick="BtnSubmit_Click" />
</form></body></html>
