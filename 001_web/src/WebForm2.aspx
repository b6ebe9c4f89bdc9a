<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.WebForm2" %>
<!DOCTYPE html>
<html>
<head><title>WebForm2</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
