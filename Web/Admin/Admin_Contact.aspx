<%@ Page Language="C#" Inherits="Admin_Admin_Contact" %>
<html><head><title>联系我们</title></head><body><form id="form1" runat="server">
<h3>联系我们</h3>
<asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /><br />
<asp:Button ID="BtnSubmit" runat="server" Text="更新" OnClick="BtnSubmit_Click" />
</form></body></html>
