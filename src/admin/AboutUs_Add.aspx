<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AboutUs_Add.aspx.cs" Inherits="manage_AboutUs_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加关于我们</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>添加关于我们</h3>
  <p>标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
  <p>内容：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <p>英文标题：<asp:TextBox ID="EnTitle" runat="server" /></p>
  <p>英文内容：<FCKeditorV2:FCKeditor ID="EnContent" runat="server" /></p>
  <p>排序：<asp:TextBox ID="orderid" runat="server" Text="0" /></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="添加" OnClick="btnEdit_Click" /> <a href="AboutUs.aspx">关于我们列表</a></p>
</form>
</body>
</html>
