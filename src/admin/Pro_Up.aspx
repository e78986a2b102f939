<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pro_Up.aspx.cs" Inherits="admin_Pro_Up" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>修改产品</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>修改产品</h3>
  <p>名称：<asp:TextBox ID="Title" runat="server" /></p>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <p>价格：<asp:TextBox ID="price" runat="server" /></p>
  <p>推荐：<asp:RadioButtonList ID="is_top" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
    <asp:ListItem Value="True" Text="是" /><asp:ListItem Value="False" Text="否" /></asp:RadioButtonList></p>
  <p>显示：<asp:RadioButtonList ID="is_show" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
    <asp:ListItem Value="True" Text="是" /><asp:ListItem Value="False" Text="否" /></asp:RadioButtonList></p>
  <p>介绍：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" />
  <p>当前图片：<asp:Label ID="lblfileurl" runat="server" /><br /><img src="../SYImg/<%= picname %>" alt="" /></p>
  <p>更换图片：<input type="file" id="file2" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /></p>
  <a href="Pro_Manage.aspx">返回</a>
</form>
</body>
</html>
