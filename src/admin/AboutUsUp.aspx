<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AboutUsUp.aspx.cs" Inherits="manage_AboutUsUp" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>修改关于我们</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>修改关于我们</h3>
  <p>标题：<asp:TextBox ID="txtTitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTitle" ErrorMessage="必填" /></p>
  <p>内容：<FCKeditorV2:FCKeditor ID="txtContent" runat="server" /></p>
  <p>英文标题：<asp:TextBox ID="EnTitle" runat="server" /></p>
  <p>英文内容：<FCKeditorV2:FCKeditor ID="EnContent" runat="server" /></p>
  <p>排序：<asp:TextBox ID="orderid" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="orderid" ErrorMessage="必填" /></p>
  <p><asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" /> <asp:Button ID="btnCanle" runat="server" Text="返回" OnClick="btnCanle_Click" /></p>
</form>
</body>
</html>
