<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News_Add.aspx.cs" Inherits="admin_News_Add" %>
<%@ Register Src="Admin_Buttom.ascx" TagName="Admin_Buttom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加新闻</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>添加新闻</h3>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <p>标题：<asp:TextBox ID="Title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Title" ErrorMessage="必填" /></p>
  <p>内容：<FCKeditorV2:FCKeditor ID="Content" runat="server" /></p>
  <p>作者：<asp:TextBox ID="author" runat="server" /></p>
  <p>点击：<asp:TextBox ID="hits" runat="server" Text="0" /></p>
  <p>置顶：<asp:RadioButtonList ID="is_top" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="True">是</asp:ListItem><asp:ListItem Value="False" Selected="True">否</asp:ListItem>
  </asp:RadioButtonList></p>
  <p>显示：<asp:RadioButtonList ID="is_show" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="True" Selected="True">是</asp:ListItem><asp:ListItem Value="False">否</asp:ListItem>
  </asp:RadioButtonList></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" /></p>
  <uc1:Admin_Buttom ID="Admin_Buttom1" runat="server" />
</form>
</body>
</html>
