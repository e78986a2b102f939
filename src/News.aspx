<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="News" %>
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
  <h3>新闻分类</h3>
  <ul>
    <asp:Repeater ID="rtClass" runat="server">
      <ItemTemplate><li><a href="News.aspx?id=<%# Eval("id") %>"><%# Eval("classname") %></a></li></ItemTemplate>
    </asp:Repeater>
  </ul>
  <h2><asp:Label ID="classname" runat="server" /></h2>
  <div id="newest" style="display:<%= is_show %>">
    <h3><a href="News.aspx?id=9">公司新闻</a></h3>
    <ul>
      <asp:Repeater ID="rtNB" runat="server">
        <ItemTemplate><li><a href="NewsDetail.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
      </asp:Repeater>
    </ul>
    <h3><a href="News.aspx?id=10">行业新闻</a></h3>
    <ul>
      <asp:Repeater ID="rtWB" runat="server">
        <ItemTemplate><li><a href="NewsDetail.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
      </asp:Repeater>
    </ul>
  </div>
  <div id="list" style="display:<%= is_list %>">
    <ul>
      <asp:Repeater ID="rtNews" runat="server">
        <ItemTemplate><li><a href="NewsDetail.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
      </asp:Repeater>
    </ul>
    <asp:Label ID="lblPage" runat="server" />
    <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  </div>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
