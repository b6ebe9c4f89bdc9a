<%@ Page Language="C#" AutoEventWireup="false" Inherits="web.admin.ManageCach" %>
<!DOCTYPE html>
<html>
<head><title>Cache</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:Literal ID="litCount" runat="server" />
        <asp:LinkButton ID="lbRemoveAll" runat="server" Text="Remove all" />
        <asp:HyperLink ID="hlRefresh" runat="server" Text="Refresh" />
        <asp:DataGrid ID="dgCachedItems" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn>
                    <ItemTemplate><asp:Literal ID="litItemID" runat="server" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="CacheKey" HeaderText="Key" />
                <asp:BoundColumn DataField="CacheType" HeaderText="Type" />
                <asp:BoundColumn DataField="Count" HeaderText="Count" />
                <asp:ButtonColumn CommandName="Remove" Text="Remove" />
            </Columns>
        </asp:DataGrid>
        <asp:LinkButton ID="lbtUpdate" runat="server" Text="Update home page" />
        <asp:LinkButton ID="lbtUpdateList" runat="server" Text="Update lists" />
        <asp:LinkButton ID="lbtUpdateNews" runat="server" Text="Update news" />
        <asp:LinkButton ID="lbtUpdatePrice" runat="server" Text="Update prices" />
        <asp:LinkButton ID="lbtUpdateSearch" runat="server" Text="Update search" />
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
