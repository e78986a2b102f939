<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminTop.ascx.cs" Inherits="Admin_AdminTop" %>
<div id="admintop"><%= Application["site_name"] %> 后台管理</div>
