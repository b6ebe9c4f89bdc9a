<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.admin.sjmoney" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Renewal</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="Tbje" runat="server" />
        <asp:DropDownList ID="dd" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dd_SelectedIndexChanged">
            <asp:ListItem Value="1">1</asp:ListItem>
            <asp:ListItem Value="3">3</asp:ListItem>
            <asp:ListItem Value="6">6</asp:ListItem>
            <asp:ListItem Value="12">12</asp:ListItem>
        </asp:DropDownList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Tbje" ErrorMessage="*" />
        <asp:Button ID="Button1" runat="server" Text="Renew" OnClick="Button1_Click" />
    </form>
</body>
</html>
