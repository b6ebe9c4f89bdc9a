<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" EnableEventValidation="false" Inherits="web.admin.Statistics" %>
<!DOCTYPE html>
<html>
<head><title>Statistics</title></head>
<body>
    <form id="Form2" runat="server">
        <asp:RadioButton ID="rb1" runat="server" GroupName="tool" AutoPostBack="true" Text="Tool 1" />
        <asp:RadioButton ID="rb2" runat="server" GroupName="tool" AutoPostBack="true" Text="Tool 2" />
        <asp:RadioButton ID="rb3" runat="server" GroupName="tool" AutoPostBack="true" Text="Tool 3" />
        <asp:RadioButton ID="rb4" runat="server" GroupName="tool" AutoPostBack="true" Text="None" />
        <asp:Label ID="lbName" runat="server" />
        <asp:TextBox ID="txtCode" runat="server" TextMode="MultiLine" />
        <asp:TextBox ID="txtLoginLine" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="Save" />
        <asp:Button ID="btnCancel" runat="server" Text="Clear" />
    </form>
</body>
</html>
