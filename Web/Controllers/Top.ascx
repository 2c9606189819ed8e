<%@ Control Language="C#" Inherits="Controllers_Top" %>
<div><a href="Default.aspx">首页</a> | <a href="Intro.aspx">企业简介</a> | <a href="Product.aspx">产品展示</a> | <a href="Cases.aspx">成功案例</a> | <a href="News.aspx">新闻动态</a> | <a href="Customer.aspx">客户</a> | <a href="Jobs.aspx">人才招聘</a> | <a href="Sale_net.aspx">销售网络</a> | <a href="Guestbook.aspx">留言</a> | <a href="Contact.aspx">联系我们</a></div>
