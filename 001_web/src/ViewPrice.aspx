<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.ViewPrice" %>
<%= pri %><%= GetCurrency() %>
