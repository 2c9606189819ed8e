<%@ Page Language="C#" Inherits="Admin_Admin_Add" %>
<html><head><title>添加内容</title></head><body><form id="form1" runat="server" enctype="multipart/form-data">
<p>标题：<asp:TextBox ID="TxtTitle" runat="server" /></p>
<p>内容：<asp:TextBox ID="TxtContent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /></p>
<p>图片（JPG、BMP、GIF，不大于200K）：<input type="file" id="myFile" runat="server" /></p>
<asp:Button ID="BtnSubmit" runat="server" Text="添加" OnClick="BtnSubmit_Click" />
</form></body></html>
