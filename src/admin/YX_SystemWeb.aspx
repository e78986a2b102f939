<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="YX_SystemWeb.aspx.cs" Inherits="admin_YX_SystemWeb" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>系统信息</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>系统信息</h3>
  <asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
</form>
</body>
</html>
