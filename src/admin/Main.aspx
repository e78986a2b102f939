<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="admin_Main" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>后台管理</title>
</head>
<frameset rows="60,*">
  <frame name="top" src="adminTop.aspx" />
  <frameset cols="200,*">
    <frame name="left" src="left.aspx" />
    <frame name="main" src="page.aspx" />
  </frameset>
</frameset>
</html>
