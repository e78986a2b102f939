<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Link_Manage.aspx.cs" Inherits="admin_Link_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>友情链接</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>友情链接</h3>
  <asp:DataGrid ID="dgAdmin" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgAdmin_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="l_title" HeaderText="名称" />
      <asp:BoundColumn DataField="l_url" HeaderText="网址" />
      <asp:ButtonColumn CommandName="Up" Text="修改" />
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <p>名称：<asp:TextBox ID="l_title" runat="server" /></p>
  <p>网址：<asp:TextBox ID="l_url" runat="server" /></p>
  <p><asp:Label ID="kefuID" runat="server" Visible="false" /><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /><asp:Button ID="btnUp" runat="server" Text="修改" OnClick="btnUp_Click" /></p>
</form>
</body>
</html>
