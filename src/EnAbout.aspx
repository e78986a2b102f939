<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EnAbout.aspx.cs" Inherits="EnAbout" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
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
  <h3><asp:Label ID="Title" runat="server" /></h3>
  <asp:Label ID="content" runat="server" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
