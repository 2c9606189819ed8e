<%@ Page Language="C#" Inherits="Cases" %>
<html><head><title>成功案例</title></head><body><form id="form1" runat="server">
<uc:Top ID="Top1" runat="server" /><uc:Left ID="Left1" runat="server" />
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4"><ItemTemplate><a href='news_more.aspx?id=<%# Eval("id") %>'><img src='Upload/<%# Eval("img") %>' alt='<%# Eval("title") %>' /><br /><%# Eval("title") %></a></ItemTemplate></asp:DataList>
共<asp:Label ID="lblRecordCount" runat="server" />条 第<asp:Label ID="lblCurrentPage" runat="server" />/<asp:Label ID="lblPageCount" runat="server" />页
<asp:LinkButton ID="lbnPrevPage" runat="server" CommandName="prev" OnCommand="Page_OnClick">上一页</asp:LinkButton>
<asp:LinkButton ID="lbnNextPage" runat="server" CommandName="next" OnCommand="Page_OnClick">下一页</asp:LinkButton>
<uc:Bottom ID="Bottom1" runat="server" />
</form></body></html>
