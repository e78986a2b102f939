<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Hr_Add.aspx.cs" Inherits="admin_Hr_Add" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>添加招聘</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>添加招聘</h3>
  <p>招聘岗位：<asp:TextBox ID="HrName" runat="server" /></p>
  <p>招聘人数：<asp:TextBox ID="HrRequireNum" runat="server" /></p>
  <p>工作地点：<asp:TextBox ID="HrAddress" runat="server" /></p>
  <p>薪资待遇：<asp:TextBox ID="HrSalary" runat="server" /></p>
  <p>有效期限：<asp:TextBox ID="HrValidDate" runat="server" /></p>
  <p>岗位要求：<FCKeditorV2:FCKeditor ID="HrDetail" runat="server" /></p>
  <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /> <a href="Hr_Manage.aspx">招聘列表</a></p>
</form>
</body>
</html>
