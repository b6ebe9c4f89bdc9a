<%@ Control Language="C#" AutoEventWireup="true" Inherits="web.Template.moban.Modules.MemberMenu" %>
<a href="MyOrders.aspx">MyOrders</a>
<a href="MypayRec.aspx">MypayRec</a>
<a href="Mytg.aspx">Mytg</a>
