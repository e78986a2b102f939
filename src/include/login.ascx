<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="login.ascx.cs" Inherits="include_login" %>
<div id="bbslogin">
  <h3>论坛登录</h3>
  用户名：<input id="username" type="text" runat="server" />
  密码：<input id="password" type="password" runat="server" />
  <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
</div>
