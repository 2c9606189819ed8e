<%@ Page Language="C#" Inherits="Sale_net" %>
<html><head><title>销售网络</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" PagerStyle-Mode="NumericPages" OnPageIndexChanged="DataGrid1_PageIndexChanged"><Columns>
<asp:BoundColumn HeaderText="公司名称" DataField="com_name" />
<asp:BoundColumn HeaderText="地址" DataField="addr" />
<asp:BoundColumn HeaderText="电话" DataField="tel" />
<asp:BoundColumn HeaderText="传真" DataField="fax" />
</Columns></asp:DataGrid>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
