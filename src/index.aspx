<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="index" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/NewsClass.ascx" TagName="NewsClass" TagPrefix="uc1" %>
<%@ Register Src="include/login.ascx" TagName="login" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title><%= Application["site_title"] %></title>
  <meta name="keywords" content="<%= Application["site_keyword"] %>" />
  <meta name="description" content="<%= Application["miaoshu"] %>" />
</head>
<body>
<form id="form1" runat="server">
  <uc1:top ID="Top1" runat="server" />
  <uc1:NewsClass ID="NewsClass1" runat="server" />
  <uc1:login ID="login1" runat="server" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
