<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProPic_Manage.aspx.cs" Inherits="admin_ProPic_Manage" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>产品图片</title>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <h3>产品图片：<asp:Label ID="title_name" runat="server" /></h3>
  <p>图片：<input type="file" id="file2" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></p>
  <asp:LinkButton ID="lbtnSearch" runat="server" Text="刷新" OnClick="lbtnSearch_Click" />
  <asp:DataGrid ID="dgMenu" runat="server" AutoGenerateColumns="false" DataKeyField="id" AllowPaging="true" PageSize="10" OnItemCommand="dgMenu_ItemCommand">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="选择">
        <ItemTemplate><input type="checkbox" name="ID" value="<%# Eval("id") %>"></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="图片">
        <ItemTemplate><a href="../SYImg/<%# Eval("pic_url") %>"><img src="../SYImg/s_<%# Eval("pic_url") %>" alt="<%# Eval("pic_url") %>" /></a></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="审核">
        <ItemTemplate><asp:LinkButton runat="server" CommandName="is_check" Text='<%# (bool)Eval("is_check") ? "是" : "否" %>' /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <webdiyer:AspNetPager ID="Page1" runat="server" PageSize="10" OnPageChanged="Page1_PageChanged" />
  <asp:Label ID="lblPage" runat="server" />
  <p><asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" /> <a href="Pro_Manage.aspx">返回</a></p>
</form>
</body>
</html>
