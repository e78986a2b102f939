<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Culture.aspx.cs" Inherits="Culture" %>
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
  <h3>文化图片</h3>
  <asp:Repeater ID="rtPic" runat="server">
    <ItemTemplate><a href="<%# Eval("link_url") %>"><img src="SYImg/<%# Eval("pic_url") %>" alt="<%# Eval("title") %>" /></a> </ItemTemplate>
  </asp:Repeater>
  <asp:Panel ID="UpdatePanel1" runat="server">
    <h3><a href="Culture.aspx?id=7">文化活动</a></h3>
    <ul>
      <asp:Repeater ID="rtNB" runat="server">
        <ItemTemplate><li><a href="CultureD.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
      </asp:Repeater>
    </ul>
    <asp:Label ID="lblPage1" runat="server" />
    <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  </asp:Panel>
  <asp:Panel ID="UpdatePanel2" runat="server">
    <h3><a href="Culture.aspx?id=8">员工风采</a></h3>
    <ul>
      <asp:Repeater ID="rtWB" runat="server">
        <ItemTemplate><li><a href="CultureD.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a> <%# Eval("updatetime", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
      </asp:Repeater>
    </ul>
    <asp:Label ID="lblPage2" runat="server" />
    <webdiyer:AspNetPager ID="Page2" runat="server" PageSize="10" OnPageChanged="Page2_PageChanged" />
  </asp:Panel>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
