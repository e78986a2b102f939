<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ComDetail.aspx.cs" Inherits="ComDetail" %>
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
  <h3>最新客户</h3>
  <ul>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><li><a href="ComDetail.aspx?id=<%# Eval("id") %>"><%# Eval("k_title") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
  <h3><asp:Label ID="k_title" runat="server" /></h3>
  <img src="ComImg/<%= picurl %>" alt="" />
  <p>网址：<asp:Label ID="k_url" runat="server" /></p>
  <p>行业：<asp:Label ID="k_fanwei" runat="server" /></p>
  <p>地址：<asp:Label ID="k_address" runat="server" /></p>
  <asp:Label ID="k_content" runat="server" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
