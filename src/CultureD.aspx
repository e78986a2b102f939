<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CultureD.aspx.cs" Inherits="CultureD" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/Cult.ascx" TagName="Cult" TagPrefix="uc1" %>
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
  <uc1:Cult ID="Cult1" runat="server" />
  <p>分类：<asp:Label ID="classname" runat="server" /></p>
  <h2><asp:Label ID="n_title" runat="server" /></h2>
  <p>作者：<asp:Label ID="n_author" runat="server" /> 日期：<asp:Label ID="n_updatetime" runat="server" /> 浏览：<asp:Label ID="n_hits" runat="server" /></p>
  <div><asp:Label ID="n_content" runat="server" /></div>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
