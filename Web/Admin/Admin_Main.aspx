<%@ Page Language="C#" Inherits="Admin_Admin_Main" %>
<html><head><title>后台管理</title></head>
<frameset rows="*,40"><frameset cols="200,*"><frame name="left" src="Admin_Left.aspx" /><frame name="main" src="Admin_Right.aspx" /></frameset><frame name="bottom" src="Admin_Bottom.aspx" /></frameset>
</html>
