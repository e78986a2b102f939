<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Hr_Manage.aspx.cs" Inherits="admin_Hr_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>招聘管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>招聘管理</h3>
  <p><a href="Hr_Add.aspx">添加招聘</a> <a href="HrAcc_Manage.aspx">应聘管理</a></p>
  <asp:DataGrid ID="dgHr" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgHr_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="HrName" HeaderText="招聘岗位" />
      <asp:BoundColumn DataField="HrRequireNum" HeaderText="人数" />
      <asp:BoundColumn DataField="HrAddress" HeaderText="工作地点" />
      <asp:BoundColumn DataField="HrValidDate" HeaderText="有效期限" />
      <asp:BoundColumn DataField="HrDate" HeaderText="发布时间" />
      <asp:ButtonColumn CommandName="Up" Text="修改" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
</form>
</body>
</html>
