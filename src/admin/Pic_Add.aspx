<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pic_Add.aspx.cs" Inherits="admin_Pic_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加图片</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>添加图片</h3>
  <p>标题：<asp:TextBox ID="Title" runat="server" /></p>
  <p>链接：<asp:TextBox ID="link_url" runat="server" /></p>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <p>图片：<input type="file" id="file2" runat="server" /></p>
  <asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" />
  <a href="Pic_Manage.aspx">图片管理</a>
</form>
</body>
</html>
