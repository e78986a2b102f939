<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pic_Up.aspx.cs" Inherits="admin_Pic_Up" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>修改图片</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>修改图片</h3>
  <p>标题：<asp:TextBox ID="Title" runat="server" /></p>
  <p>链接：<asp:TextBox ID="link_url" runat="server" /></p>
  <p>类别：<asp:DropDownList ID="ddlClass" runat="server" /></p>
  <asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" />
  <p>当前图片：<asp:Label ID="lblfileurl" runat="server" /><br /><img src="<%= picname %>" alt="" /></p>
  <p>更换图片：<input type="file" id="file2" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /></p>
  <a href="Pic_Manage.aspx">返回</a>
</form>
</body>
</html>
