<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Manage.aspx.cs" Inherits="admin_Admin_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>管理员</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>管理员</h3>
  <asp:DataGrid ID="dgAdmin" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgAdmin_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="UserName" HeaderText="用户名" />
      <asp:BoundColumn DataField="Power" HeaderText="权限" />
      <asp:ButtonColumn CommandName="Up" Text="修改" />
      <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del" Text="删除" /></ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <p>编号：<asp:Label ID="AdminID" runat="server" /></p>
  <p>用户名：<asp:TextBox ID="txtUsername" runat="server" /></p>
  <p>密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
  <asp:CheckBoxList ID="cblPower" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="0">全部权限</asp:ListItem>
    <asp:ListItem Value="1">关于我们</asp:ListItem>
    <asp:ListItem Value="2">客户与招聘</asp:ListItem>
    <asp:ListItem Value="3">新闻</asp:ListItem>
    <asp:ListItem Value="4">客户修改</asp:ListItem>
  </asp:CheckBoxList>
  <asp:Panel ID="tishi" runat="server">修改时请重新输入密码</asp:Panel>
  <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /> <asp:LinkButton ID="lbtnEdit" runat="server" Text="修改" OnClick="lbtnEdit_Click" /> <asp:LinkButton ID="lbtnAdd" runat="server" Text="返回添加" OnClick="lbtnAdd_Click" /></p>
</form>
</body>
</html>
