<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News_Up.aspx.cs" Inherits="admin_News_Up" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>修改新闻</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>修改新闻</h3>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <p>标题：<asp:TextBox ID="Title" runat="server" /></p>
  <p>内容：<FCKeditorV2:FCKeditor ID="content" runat="server" /></p>
  <p>作者：<asp:TextBox ID="author" runat="server" /></p>
  <p>置顶：<asp:RadioButtonList ID="is_top" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="True">是</asp:ListItem><asp:ListItem Value="False">否</asp:ListItem>
  </asp:RadioButtonList></p>
  <p>显示：<asp:RadioButtonList ID="is_show" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="True">是</asp:ListItem><asp:ListItem Value="False">否</asp:ListItem>
  </asp:RadioButtonList></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" /></p>
  <p><a href="News_Manage.aspx">返回列表</a></p>
</form>
</body>
</html>
