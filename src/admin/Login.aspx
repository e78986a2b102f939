<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Admin_Login" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>后台登录</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>后台登录</h3>
  <p>用户名：<asp:TextBox ID="Username" runat="server" /></p>
  <p>密　码：<asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
  <p>验证码：<asp:TextBox ID="CheckCode" runat="server" /></p>
  <p><asp:ImageButton ID="imgbtn" runat="server" AlternateText="登录" OnClick="imgbtn_Click" /></p>
  <asp:Label ID="Label1" runat="server" Visible="false" />
</form>
</body>
</html>
