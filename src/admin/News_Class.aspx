<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News_Class.aspx.cs" Inherits="admin_News_Class" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>新闻类别</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>新闻类别</h3>
  <p><asp:Button ID="btnAdd1" runat="server" Text="添加类别" OnClick="btnAdd1_Click" /></p>
  <asp:Panel ID="pnClassadd" runat="server">
    <p>上级类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
    <p>类别名称：<asp:TextBox ID="txtClassnameAdd" runat="server" /></p>
    <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
      <asp:Button ID="btnCan" runat="server" Text="取消" OnClick="btnCan_Click" /></p>
  </asp:Panel>
  <asp:Panel ID="pnClassNameUp" runat="server">
    <p>编号：<asp:Label ID="lblID" runat="server" /></p>
    <p>类别名称：<asp:TextBox ID="txtClassNameUp" runat="server" /></p>
    <p><asp:Button ID="btnUp" runat="server" Text="修改" OnClick="btnUp_Click" />
      <asp:Button ID="Button2" runat="server" Text="取消" OnClick="Button2_Click" /></p>
  </asp:Panel>
  <asp:DataGrid ID="dgNewsclass" runat="server" AutoGenerateColumns="false" DataKeyField="ID" AllowPaging="true" PageSize="20" PagerStyle-Visible="false" OnItemCommand="dgNewsclass_ItemCommand">
    <Columns>
      <asp:BoundColumn DataField="ClassName" HeaderText="类别名称" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate>
          <asp:LinkButton ID="lbtnAdd" runat="server" CommandName="Add">添加子类</asp:LinkButton>
          <asp:LinkButton ID="lbtnUp" runat="server" CommandName="Up">修改</asp:LinkButton>
          <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del">删除</asp:LinkButton>
        </ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="20" OnPageChanged="Page1_PageChanged" />
</form>
</body>
</html>
