<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HrAcc_Manage.aspx.cs" Inherits="admin_HrAcc_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>应聘管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>应聘管理</h3>
  <asp:DataGrid ID="dgHr" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgHr_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="Name" HeaderText="姓名" />
      <asp:BoundColumn DataField="Quarters" HeaderText="应聘岗位" />
      <asp:BoundColumn DataField="Phone" HeaderText="电话" />
      <asp:BoundColumn DataField="AddDate" HeaderText="应聘时间" />
      <asp:ButtonColumn CommandName="Up" Text="查看" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
</form>
</body>
</html>
