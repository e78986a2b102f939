<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HrAcc_Detail.aspx.cs" Inherits="admin_HrAcc_Detail" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>应聘详情</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>应聘详情</h3>
  <p>应聘岗位：<asp:Label ID="Quarters" runat="server" /></p>
  <p>姓名：<asp:Label ID="Name" runat="server" /></p>
  <p>学历：<asp:Label ID="Studydegree" runat="server" /></p>
  <p>专业：<asp:Label ID="Specialty" runat="server" /></p>
  <p>电话：<asp:Label ID="Phone" runat="server" /></p>
  <p>其他：<asp:Label ID="other" runat="server" /></p>
  <p>应聘时间：<asp:Label ID="AddDate" runat="server" /></p>
  <p><a href="HrAcc_Manage.aspx">返回</a></p>
</form>
</body>
</html>
