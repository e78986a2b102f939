<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HrDemand.aspx.cs" Inherits="HrDemand" %>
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
  <h3>人才招聘</h3>
  <asp:DataList ID="dlHr" runat="server">
    <ItemTemplate>
      <h4><%# Eval("HrName") %></h4>
      <p>人数：<%# Eval("HrRequireNum") %> 地点：<%# Eval("HrAddress") %> 待遇：<%# Eval("HrSalary") %> 有效期：<%# Eval("HrValidDate") %> 发布：<%# Eval("HrDate", "{0:yyyy-MM-dd}") %></p>
      <div><%# Eval("HrDetail") %></div>
      <a href="addHracc.aspx?ID=<%# Eval("id") %>">应聘</a>
    </ItemTemplate>
  </asp:DataList>
  <asp:Label ID="lblPage" runat="server" />
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
