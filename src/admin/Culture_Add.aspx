<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Culture_Add.aspx.cs" Inherits="admin_Culture_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加企业文化</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>添加企业文化</h3>
  <p>标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
  <p>内容：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <p>排序：<asp:TextBox ID="orderid" runat="server" Text="0" /></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" /> <a href="Culture_Manage.aspx">企业文化列表</a></p>
</form>
</body>
</html>
