<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="contact.ascx.cs" Inherits="include_contact" %>
<div id="contact">
  <h3>联系我们</h3>
  <a href="Message.aspx">在线留言</a>
</div>
