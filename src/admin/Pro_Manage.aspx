<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pro_Manage.aspx.cs" Inherits="admin_Pro_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>产品管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>产品管理</h3>
  <a href="Pro_Add.aspx">添加产品</a>
  <asp:LinkButton ID="lbtnSearch" runat="server" Text="刷新" OnClick="lbtnSearch_Click" />
  <asp:Label ID="lblWhere" runat="server" Visible="false" />
  <asp:DataGrid ID="dgMenu" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" OnItemCommand="dgMenu_ItemCommand">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="title" HeaderText="名称" />
      <asp:BoundColumn DataField="classname" HeaderText="类别" />
      <asp:BoundColumn DataField="price" HeaderText="价格" />
      <asp:TemplateColumn HeaderText="显示">
        <ItemTemplate><asp:LinkButton runat="server" CommandName="is_show" Text='<%# (bool)Eval("is_show") ? "是" : "否" %>' /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="推荐">
        <ItemTemplate><asp:LinkButton runat="server" CommandName="is_top" Text='<%# (bool)Eval("is_top") ? "是" : "否" %>' /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:ButtonColumn CommandName="Up" Text="修改" HeaderText="操作" />
      <asp:ButtonColumn CommandName="PicManage" Text="图片" />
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
