<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="adminTop.aspx.cs" Inherits="Admin_YX_adminTop" %>
<%@ Register Src="AdminTop.ascx" TagName="AdminTop" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>后台管理</title>
</head>
<body>
  <uc1:AdminTop ID="AdminTop1" runat="server" />
  <p><%= Session["AdminName"] %> <a href="page.aspx" target="main">后台首页</a> <a href="../default.aspx" target="_blank">网站首页</a> <a href="loginout.aspx" target="_top">退出</a></p>
</body>
</html>
