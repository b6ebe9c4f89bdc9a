<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.Company_login" %>
<%@ Register TagPrefix="uc" TagName="Login" Src="Modules/Login.ascx" %>
<!DOCTYPE html>
<html>
<head><title><%= config.SiteTitle %></title></head>
<body>
    <form id="Form1" runat="server">
        <uc:Login ID="Login1" runat="server" />
    </form>
</body>
</html>
