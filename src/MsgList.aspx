<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MsgList.aspx.cs" Inherits="MsgList" %>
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
  <h3>留言板</h3>
  <a href="Message.aspx">我要留言</a>
  <asp:Repeater ID="rtCase" runat="server">
    <ItemTemplate>
      <h4><%# Eval("MsgTitle") %></h4>
      <p><%# Eval("username") %> <%# Eval("inputdate", "{0:yyyy-MM-dd HH:mm}") %></p>
      <div><%# Eval("message") %></div>
      <p>回复：<%# Eval("remessage") %></p>
    </ItemTemplate>
  </asp:Repeater>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
