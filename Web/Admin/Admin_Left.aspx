<%@ Page Language="C#" Inherits="Admin_Admin_Left" %>
<html><head><title>管理菜单</title><base target="main" /></head><body>
<h3><asp:Label ID="Label1" runat="server" /></h3>
<p><a href="Admin_Right.aspx">服务器信息</a><br /><a href="Admin_About.aspx">企业简介</a><br /><a href="Admin_Contact.aspx">联系我们</a><br /><a href="Admin_Config.aspx">网站设置</a></p>
<p><a href="Admin_Add.aspx?action=product">添加产品</a><br /><a href="Admin_Gg.aspx?p=product">管理产品</a></p>
<p><a href="Admin_Add.aspx?action=cases">添加案例</a><br /><a href="Admin_Gg.aspx?p=cases">管理案例</a></p>
<p><a href="Admin_Add.aspx?action=news">添加新闻</a><br /><a href="Admin_Gg.aspx?p=news">管理新闻</a></p>
<p><a href="Admin_Add.aspx?action=job">添加招聘</a><br /><a href="Admin_Gg.aspx?p=job">管理招聘</a></p>
<p><a href="Admin_Add.aspx?action=customer">添加客户</a><br /><a href="Admin_Gg.aspx?p=customer">管理客户</a></p>
<p><a href="Admin_Add.aspx?action=gg">添加公告</a><br /><a href="Admin_Gg.aspx?p=gg">管理公告</a></p>
<p><a href="Admin_Sale.aspx">添加销售网点</a><br /><a href="Admin_SaleList.aspx">管理销售网络</a><br /><a href="Admin_Guest.aspx">留言管理</a><br /><a href="Admin_LinkAdd.aspx">友情链接</a><br /><a href="Admin_User.aspx">管理员</a><br /><a href="Admin_Vote.aspx">投票管理</a></p>
<p><a href="LoginOut.aspx" target="_top">安全退出</a></p>
</body></html>
