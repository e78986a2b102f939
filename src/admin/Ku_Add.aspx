<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ku_Add.aspx.cs" Inherits="admin_Ku_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加客户</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>添加客户</h3>
  <p>客户名称：<asp:TextBox ID="k_title" runat="server" /></p>
  <p>网址：<asp:TextBox ID="k_url" runat="server" /></p>
  <p>地址：<asp:TextBox ID="k_address" runat="server" /></p>
  <p>行业：<asp:TextBox ID="k_fanwei" runat="server" /></p>
  <p>标志：<input id="file2" type="file" runat="server" /></p>
  <p>介绍：<FCKeditorV2:FCKeditor ID="k_content" runat="server" /></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" /> <a href="Ku_Manage.aspx">客户列表</a></p>
</form>
</body>
</html>
