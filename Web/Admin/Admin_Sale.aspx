<%@ Page Language="C#" Inherits="Admin_Admin_Sale" %>
<html><head><title>添加销售网点</title></head><body><form id="form1" runat="server">
<p>公司名称：<asp:TextBox ID="TxtTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTitle" ErrorMessage="请输入公司名称" /></p>
<p>地址：<asp:TextBox ID="TxtAddr" runat="server" /></p>
<p>电话：<asp:TextBox ID="TxtSale" runat="server" /></p>
<p>传真：<asp:TextBox ID="TxtFax" runat="server" /></p>
<asp:Button ID="BtnSubmit" runat="server" Text="添加" OnClick="BtnSubmit_Click" />
</form></body></html>
