<%@ Page Language="C#" Inherits="Admin_Admin_About" %>
<html><head><title>企业简介</title></head><body><form id="form1" runat="server">
<h3>企业简介</h3>
<asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /><br />
<asp:Button ID="BtnSubmit" runat="server" Text="更新" OnClick="BtnSubmit_Click" />
</form></body></html>
