<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pic_Manage.aspx.cs" Inherits="admin_Pic_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>图片管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>图片管理</h3>
  <a href="Pic_Add.aspx">添加图片</a>
  <asp:LinkButton ID="lbtnSearch" runat="server" Text="刷新" OnClick="lbtnSearch_Click" />
  <asp:Label ID="lblWhere" runat="server" Visible="false" />
  <asp:DataGrid ID="dgMenu" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" OnItemCommand="dgMenu_ItemCommand">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="title" HeaderText="标题" />
      <asp:BoundColumn DataField="classname" HeaderText="类别" />
      <asp:BoundColumn DataField="pic_url" HeaderText="图片" />
      <asp:BoundColumn DataField="updatetime" HeaderText="时间" />
      <asp:ButtonColumn CommandName="Up" Text="修改" HeaderText="操作" />
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <asp:Label ID="lblPage" runat="server" />
  <p>
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
    <asp:DropDownList ID="ddlClass_y" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="移动到" OnClick="Button1_Click" />
  </p>
</form>
</body>
</html>
