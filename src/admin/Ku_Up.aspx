<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ku_Up.aspx.cs" Inherits="admin_Ku_Up" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>修改客户</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>修改客户</h3>
  <p>客户名称：<asp:TextBox ID="k_title" runat="server" /></p>
  <p>网址：<asp:TextBox ID="k_url" runat="server" /></p>
  <p>地址：<asp:TextBox ID="k_address" runat="server" /></p>
  <p>行业：<asp:TextBox ID="k_fanwei" runat="server" /></p>
  <p>介绍：<FCKeditorV2:FCKeditor ID="k_content" runat="server" /></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" /> <a href="Ku_Manage.aspx">客户列表</a></p>
  <p>标志：<img src="../ComImg/<%= picname %>" alt="" /> <asp:Label ID="lblfileurl" runat="server" /></p>
  <p>新标志：<input id="file2" type="file" runat="server" /> <asp:Button ID="Button2" runat="server" Text="更换标志" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
