<%@ Page Language="C#" Inherits="Admin_Admin_LinkAdd" %>
<html><head><title>友情链接</title></head><body><form id="form1" runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" OnDeleteCommand="DataGrid1_DeleteCommand" OnItemDataBound="DataGrid1_ItemDataBound" OnEditCommand="DataGrid1_EditCommand" OnCancelCommand="DataGrid1_CancelCommand" OnUpdateCommand="DataGrid1_UpdateCommand"><Columns>
<asp:BoundColumn HeaderText="编号" DataField="id" ReadOnly="True" />
<asp:BoundColumn HeaderText="网站名称" DataField="title" />
<asp:BoundColumn HeaderText="网址" DataField="addurl" />
<asp:EditCommandColumn HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" CausesValidation="False" />
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" CausesValidation="False" />
</Columns></asp:DataGrid>
<p>网站名称：<asp:TextBox ID="TxtTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTitle" ErrorMessage="请输入网站名称" /><asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TxtTitle" ErrorMessage="该链接已存在" OnServerValidate="CustomValidator1_ServerValidate" /></p>
<p>网址：<asp:TextBox ID="TxtAddurl" runat="server" Text="http://" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TxtAddurl" ErrorMessage="请输入网址" /></p>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="重置" CausesValidation="False" OnClientClick="this.form.reset();return false;" />
</form></body></html>
