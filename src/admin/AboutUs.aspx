<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AboutUs.aspx.cs" Inherits="manage_AboutUs_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>关于我们管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>关于我们管理</h3>
  <p><a href="AboutUs_Add.aspx">添加关于我们</a></p>
  <asp:DataGrid ID="dgMenu" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false"
    OnItemCommand="dgMenu_ItemCommand" OnEditCommand="dgMenu_EditCommand" OnCancelCommand="dgMenu_CancelCommand" OnUpdateCommand="dgMenu_UpdateCommand" OnItemDataBound="dgMenu_ItemDataBound">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="标题">
        <ItemTemplate><%# Eval("title") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="title" runat="server" /></EditItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="排序">
        <ItemTemplate><%# Eval("orderid") %></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="orderid" runat="server" /></EditItemTemplate>
      </asp:TemplateColumn>
      <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
      <asp:TemplateColumn>
        <ItemTemplate><asp:LinkButton ID="lbtnUp" runat="server" CommandName="Up" Text="修改" /> <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del" Text="删除" /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
</form>
</body>
</html>
