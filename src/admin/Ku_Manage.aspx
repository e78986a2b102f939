<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ku_Manage.aspx.cs" Inherits="admin_Ku_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>客户管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>客户管理</h3>
  <p>客户名称：<asp:TextBox ID="txtTitle" runat="server" /> <asp:LinkButton ID="lbtnSearch" runat="server" Text="搜索" OnClick="lbtnSearch_Click" />
    <asp:Label ID="lblWhere" runat="server" Visible="false" /> <a href="Ku_Add.aspx">添加客户</a></p>
  <asp:DataGrid ID="dgProduct" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgProduct_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="k_title" HeaderText="客户名称" />
      <asp:BoundColumn DataField="k_url" HeaderText="网址" />
      <asp:BoundColumn DataField="k_fanwei" HeaderText="行业" />
      <asp:BoundColumn DataField="UpdateTime" HeaderText="更新时间" />
      <asp:ButtonColumn CommandName="Up" Text="修改" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
</form>
</body>
</html>
