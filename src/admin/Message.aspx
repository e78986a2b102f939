<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Message.aspx.cs" Inherits="manage_Message1" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>留言管理</title>
</head>
<body>
<form id="form1" runat="server">
  <h3>留言管理</h3>
  <asp:RadioButtonList ID="rbtnMessage" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbtnMessage_SelectedIndexChanged">
    <asp:ListItem Value="2" Selected="True">全部</asp:ListItem>
    <asp:ListItem Value="1">已回复</asp:ListItem>
    <asp:ListItem Value="0">未回复</asp:ListItem>
  </asp:RadioButtonList>
  <asp:Label ID="lblWhere" runat="server" Visible="false" />
  <asp:DataGrid ID="dgMessage" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" PagerStyle-Visible="false" DataKeyField="id" OnItemCommand="dgMessage_ItemCommand">
    <Columns>
      <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="MsgTitle" HeaderText="标题" />
      <asp:BoundColumn DataField="username" HeaderText="留言人" />
      <asp:BoundColumn DataField="inputdate" HeaderText="留言时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
      <asp:BoundColumn DataField="reDate" HeaderText="回复时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
      <asp:TemplateColumn HeaderText="审核"><ItemTemplate><asp:LinkButton runat="server" CommandName="Lock" Text='<%# Eval("is_check").Equals(true) ? "已审核" : "未审核" %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:ButtonColumn CommandName="Up" Text="回复" />
      <asp:TemplateColumn><ItemTemplate><a href="MessageRE.aspx?ID=<%# Eval("id") %>">评论</a></ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <asp:Label ID="lblPage" runat="server" />
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <asp:Button ID="btnCheck" runat="server" Text="审核" OnClick="btnCheck_Click" />
  <asp:Button ID="btnUncheck" runat="server" Text="取消审核" OnClick="btnUncheck_Click" />
  <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
</form>
</body>
</html>
