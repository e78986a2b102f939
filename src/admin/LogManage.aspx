<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogManage.aspx.cs" Inherits="admin_LogManage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>操作日志</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>操作日志</h3>
  <asp:Panel ID="nologin" runat="server">
    <p>日志密码：<asp:TextBox ID="PassWord" runat="server" TextMode="Password" /> <asp:Button ID="Button2" runat="server" Text="进入" OnClick="Button2_Click" /></p>
  </asp:Panel>
  <asp:Panel ID="islogin" runat="server">
    <asp:DataGrid ID="dgHr" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" OnItemCommand="dgHr_ItemCommand">
      <Columns>
        <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="IP" HeaderText="IP" />
        <asp:BoundColumn DataField="AdminName" HeaderText="管理员" />
        <asp:BoundColumn DataField="Action" HeaderText="操作" />
        <asp:BoundColumn DataField="TableName" HeaderText="数据表" />
        <asp:BoundColumn DataField="updatetime" HeaderText="时间" />
      </Columns>
    </asp:DataGrid>
    <p><asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /> <asp:Button ID="Button1" runat="server" Text="清空日志" OnClick="Button1_Click" /> <asp:Label ID="lblPage" runat="server" /></p>
    <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  </asp:Panel>
  <asp:Button ID="Button3" runat="server" Text="退出日志" OnClick="Button3_Click" />
</form>
</body>
</html>
