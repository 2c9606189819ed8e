<%@ Control Language="C#" Inherits="Controllers_Bottom" %>
<div>版权所有 &copy; 企业网站</div>
