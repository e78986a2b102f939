<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageRE.aspx.cs" Inherits="manage_MessageRE" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>留言评论</title>
</head>
<body>
<form id="Form1" runat="server">
  <h3>留言评论</h3>
  <asp:RadioButtonList ID="rbtnMessage" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbtnMessage_SelectedIndexChanged">
    <asp:ListItem Value="2" Selected="True">全部</asp:ListItem>
    <asp:ListItem Value="1">已审核</asp:ListItem>
    <asp:ListItem Value="0">未审核</asp:ListItem>
  </asp:RadioButtonList>
  <asp:Label ID="lblWhere" runat="server" Visible="false" />
  <asp:DataGrid ID="dgMessage" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" DataKeyField="id" OnItemCommand="dgMessage_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="content" HeaderText="内容" />
      <asp:BoundColumn DataField="username" HeaderText="评论人" />
      <asp:BoundColumn DataField="re_time" HeaderText="时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
      <asp:TemplateColumn HeaderText="审核"><ItemTemplate><%# Eval("is_check").Equals(true) ? "已审核" : "未审核" %></ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <asp:Label ID="lblPage" runat="server" />
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <asp:Button ID="btnCheck" runat="server" Text="审核" OnClick="btnCheck_Click" />
  <asp:Button ID="btnUncheck" runat="server" Text="取消审核" OnClick="btnUncheck_Click" />
  <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
  <a href="Message.aspx">返回</a>
</form>
</body>
</html>
