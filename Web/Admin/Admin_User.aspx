<%@ Page Language="C#" Inherits="Admin_Admin_User" %>
<html><head><title>管理员</title></head><body><form id="form1" runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" PagerStyle-Mode="NumericPages" OnDeleteCommand="DataGrid1_DeleteCommand" OnItemDataBound="DataGrid1_ItemDataBound" OnEditCommand="DataGrid1_EditCommand" OnCancelCommand="DataGrid1_CancelCommand" OnUpdateCommand="DataGrid1_UpdateCommand" OnPageIndexChanged="DataGrid1_PageIndexChanged"><Columns>
<asp:BoundColumn HeaderText="编号" DataField="id" ReadOnly="True" />
<asp:BoundColumn HeaderText="用户名" DataField="admin" ReadOnly="True" />
<asp:BoundColumn HeaderText="密码" DataField="pwd" />
<asp:EditCommandColumn HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" CausesValidation="False" />
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" CausesValidation="False" />
</Columns></asp:DataGrid>
<p>用户名：<asp:TextBox ID="UserName" runat="server" /><asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="UserName" ErrorMessage="该用户名已存在" OnServerValidate="CustomValidator1_ServerValidate" /></p>
<p>密码：<asp:TextBox ID="UserPwd" runat="server" /></p>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
</form></body></html>
