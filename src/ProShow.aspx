<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProShow.aspx.cs" Inherits="ProShow" %>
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
  <h3>产品分类</h3>
  <ul>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><li><a href="ProShow.aspx?id=<%# Eval("id") %>"><%# Eval("classname") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
  <h3><asp:Label ID="classname" runat="server" /></h3>
  <asp:DataList ID="dlPro" runat="server" RepeatColumns="4">
    <ItemTemplate><a href="ProDetail.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("price") %></ItemTemplate>
  </asp:DataList>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
