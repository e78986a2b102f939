<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Company.aspx.cs" Inherits="Company" %>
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
  <h3>合作客户</h3>
  <asp:DataList ID="dlCom" runat="server" RepeatColumns="4">
    <ItemTemplate><a href="ComDetail.aspx?id=<%# Eval("id") %>"><%# Eval("k_title") %></a></ItemTemplate>
  </asp:DataList>
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
