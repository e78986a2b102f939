<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="About" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/About.ascx" TagName="About" TagPrefix="uc1" %>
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
  <uc1:About ID="About1" runat="server" />
  <h3><asp:Label ID="Title" runat="server" /></h3>
  <asp:Label ID="content" runat="server" />
  <div id="proclass" style="display:<%= is_show %>">
    <h3>产品分类</h3>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><a href="ProShow.aspx?id=<%# Eval("id") %>"><%# Eval("classname") %></a> </ItemTemplate>
    </asp:Repeater>
  </div>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
