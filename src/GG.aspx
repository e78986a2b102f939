<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GG.aspx.cs" Inherits="GG" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/contact.ascx" TagName="contact" TagPrefix="uc1" %>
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
  <h3>新闻分类</h3>
  <ul>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><li><a href="News.aspx?id=<%# Eval("id") %>"><%# Eval("classname") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
  <h3><asp:Label ID="n_title" runat="server" /></h3>
  <asp:Label ID="n_content" runat="server" />
  <uc1:contact ID="Contact1" runat="server" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
