<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addHracc.aspx.cs" Inherits="addHracc" %>
<%@ Register Src="include/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="include/bottom.ascx" TagName="bottom" TagPrefix="uc1" %>
<%@ Register Src="include/NewsClass.ascx" TagName="NewsClass" TagPrefix="uc1" %>
<%@ Register Src="include/contact.ascx" TagName="contact" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1">
  <meta charset="utf-8" />
  <title><%= Application["site_title"] %></title>
  <meta name="keywords" content="<%= Application["site_keyword"] %>" />
  <meta name="description" content="<%= Application["miaoshu"] %>" />
</head>
<body>
<form id="form1" runat="server">
  <uc1:top ID="Top1" runat="server" />
  <uc1:NewsClass ID="NewsClass1" runat="server" />
  <uc1:contact ID="Contact1" runat="server" />
  <h3>应聘职位</h3>
  <p>职位：<asp:Label ID="Quarters" runat="server" /></p>
  <p>姓名：<asp:TextBox ID="Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Name" ErrorMessage="必填" /></p>
  <p>学历：<asp:TextBox ID="Studydegree" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Studydegree" ErrorMessage="必填" /></p>
  <p>专业：<asp:TextBox ID="Specialty" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Specialty" ErrorMessage="必填" /></p>
  <p>电话：<asp:TextBox ID="Phone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="Phone" ErrorMessage="必填" /></p>
  <p>其他：<asp:TextBox ID="other" runat="server" TextMode="MultiLine" /></p>
  <asp:Button ID="Button2" runat="server" Text="提交" OnClick="Button2_Click" />
  <uc1:bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
