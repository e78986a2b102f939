<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="page.aspx.cs" Inherits="admin_page" %>
<%@ Register Src="Admin_Buttom.ascx" TagName="Admin_Buttom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>后台首页</title>
</head>
<body>
  <h3>欢迎使用后台管理</h3>
  <uc1:Admin_Buttom ID="Admin_Buttom1" runat="server" />
</body>
</html>
