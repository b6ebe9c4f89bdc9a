<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.Template.moban.Mytg" %>
<%@ Register TagPrefix="uc" TagName="MemberMenu" Src="Modules/MemberMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title><%= config.SiteTitle %></title></head>
<body>
    <uc:MemberMenu ID="MemberMenu1" runat="server" />
    <asp:DataList ID="mypp" runat="server">
        <ItemTemplate><%# Eval("Name") %> <%# GetCurrency() %><%# Eval("MemberPrice", "{0:0.00}") %> x<%# Eval("Quantity") %>
            <asp:DataList ID="all" runat="server" DataSource='<%# getds((int)Eval("ProductID")) %>'><ItemTemplate><%# Eval("Name") %> x<%# Eval("Quantity") %></ItemTemplate></asp:DataList>
        </ItemTemplate>
    </asp:DataList>
    <asp:DataList ID="mypps" runat="server">
        <ItemTemplate><%# Eval("Name") %> <%# GetCurrency() %><%# Eval("MemberPrice", "{0:0.00}") %> x<%# Eval("Quantity") %>
            <asp:DataList ID="all" runat="server" DataSource='<%# getds((int)Eval("ProductID")) %>'><ItemTemplate><%# Eval("Name") %> x<%# Eval("Quantity") %></ItemTemplate></asp:DataList>
        </ItemTemplate>
    </asp:DataList>
    <asp:DataList ID="myppd" runat="server">
        <ItemTemplate><%# Eval("Name") %> <%# GetCurrency() %><%# Eval("MemberPrice", "{0:0.00}") %> x<%# Eval("Quantity") %>
            <asp:DataList ID="all" runat="server" DataSource='<%# getds((int)Eval("ProductID")) %>'><ItemTemplate><%# Eval("Name") %> x<%# Eval("Quantity") %></ItemTemplate></asp:DataList>
        </ItemTemplate>
    </asp:DataList>
</body>
</html>
