<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pic_Class.aspx.cs" Inherits="admin_Pic_Class" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>图片类别</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>图片类别</h3>
  <asp:Button ID="btnAdd1" runat="server" Text="添加类别" OnClick="btnAdd1_Click" />
  <asp:DataGrid ID="dgNewsclass" runat="server" AutoGenerateColumns="false" DataKeyField="ID" AllowPaging="true" PageSize="10" OnItemCommand="dgNewsclass_ItemCommand">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="ClassName" HeaderText="类别名称" />
      <asp:TemplateColumn HeaderText="操作">
        <ItemTemplate>
          <asp:LinkButton ID="lbtnAdd" runat="server" CommandName="Add" Text="添加子类" />
          <asp:LinkButton ID="lbtnUp" runat="server" CommandName="Up" Text="修改" />
          <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del" Text="删除" />
        </ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <asp:Panel ID="pnClassadd" runat="server">
    <p>上级类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
    <p>类别名称：<asp:TextBox ID="txtClassnameAdd" runat="server" /></p>
    <asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
    <asp:Button ID="btnCan" runat="server" Text="取消" OnClick="btnCan_Click" />
  </asp:Panel>
  <asp:Panel ID="pnClassNameUp" runat="server">
    <asp:Label ID="lblID" runat="server" Visible="false" />
    <p>类别名称：<asp:TextBox ID="txtClassNameUp" runat="server" /></p>
    <asp:Button ID="btnUp" runat="server" Text="修改" OnClick="btnUp_Click" />
    <asp:Button ID="Button2" runat="server" Text="取消" OnClick="Button2_Click" />
  </asp:Panel>
</form>
</body>
</html>
