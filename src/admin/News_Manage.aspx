<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News_Manage.aspx.cs" Inherits="admin_News_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>新闻管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>新闻管理</h3>
  <p><a href="News_Add.aspx">添加新闻</a> <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">全部</asp:LinkButton>
    <asp:Label ID="lblWhere" runat="server" Visible="false" /></p>
  <asp:DataGrid ID="dgMenu" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgMenu_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="title" HeaderText="标题" />
      <asp:BoundColumn DataField="classname" HeaderText="类别" />
      <asp:BoundColumn DataField="updatetime" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
      <asp:TemplateColumn HeaderText="显示">
        <ItemTemplate><asp:LinkButton ID="lbtnShow" runat="server" CommandName="is_show"><%# Eval("is_show") %></asp:LinkButton></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="置顶">
        <ItemTemplate><asp:LinkButton ID="lbtnTop" runat="server" CommandName="is_top"><%# Eval("is_top") %></asp:LinkButton></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate><asp:LinkButton ID="lbtnUp" runat="server" CommandName="Up">修改</asp:LinkButton></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <p><asp:Label ID="lblPage" runat="server" /></p>
  <p>转移到：<asp:DropDownList ID="ddlClass_y" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="转移" OnClick="Button1_Click" />
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" OnClientClick="return confirm('确认删除选中的新闻吗？');" /></p>
</form>
</body>
</html>
