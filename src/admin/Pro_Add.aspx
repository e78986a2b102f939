<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pro_Add.aspx.cs" Inherits="admin_Pro_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加产品</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>添加产品</h3>
  <p>名称：<asp:TextBox ID="Title" runat="server" /></p>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <p>价格：<asp:TextBox ID="price" runat="server" /></p>
  <p>点击：<asp:TextBox ID="hits" runat="server" Text="0" /></p>
  <p>推荐：<asp:RadioButtonList ID="is_top" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
    <asp:ListItem Value="True" Text="是" /><asp:ListItem Value="False" Text="否" Selected="True" /></asp:RadioButtonList></p>
  <p>显示：<asp:RadioButtonList ID="is_show" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
    <asp:ListItem Value="True" Text="是" Selected="True" /><asp:ListItem Value="False" Text="否" /></asp:RadioButtonList></p>
  <p>图片：<input type="file" id="file2" runat="server" /></p>
  <p>介绍：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" />
  <a href="Pro_Manage.aspx">产品管理</a>
</form>
</body>
</html>
