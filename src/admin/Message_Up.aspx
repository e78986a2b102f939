<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Message_Up.aspx.cs" Inherits="manage_Message_Up1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>回复留言</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>回复留言</h3>
  <p>标题：<asp:Label ID="MsgTitle" runat="server" /></p>
  <p>内容：<asp:Label ID="message" runat="server" /></p>
  <p>其他：<asp:Label ID="other" runat="server" /></p>
  <asp:RadioButtonList ID="is_check" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="True">审核</asp:ListItem>
    <asp:ListItem Value="False">不审核</asp:ListItem>
  </asp:RadioButtonList>
  <p>回复：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <asp:Button ID="btnEdit" runat="server" Text="回复" OnClick="btnEdit_Click" />
  <a href="Message.aspx">返回</a>
</form>
</body>
</html>
