<%@ Page Language="C#" Inherits="Admin_LoginOut" %>
