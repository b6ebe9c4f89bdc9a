<%@ Page Language="C#" AutoEventWireup="false" Inherits="web.Supply.Cz" %>
<!DOCTYPE html>
<html>
<head><title>Cz</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
