<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BackDatabase.aspx.cs" Inherits="manage_BackDatabase" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>数据库备份</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>备份数据库</h3>
  <p>备份名称：<asp:TextBox ID="Title" runat="server" /> <asp:Button ID="Button1" runat="server" Text="备份" OnClick="Button1_Click" /></p>
  <h3>还原数据库</h3>
  <p>备份名称：<asp:TextBox ID="Title1" runat="server" /> <asp:Button ID="Button2" runat="server" Text="还原" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
