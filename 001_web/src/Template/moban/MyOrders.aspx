<%@ Page Language="C#" AutoEventWireup="false" Inherits="web.Template.moban.MyOrders" %>
<%@ Register TagPrefix="uc" TagName="MemberMenu" Src="Modules/MemberMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title><%= config.SiteTitle %></title></head>
<body>
    <form id="Form1" runat="server">
        <uc:MemberMenu ID="MemberMenu1" runat="server" />
        <asp:TextBox ID="Tddh" runat="server" />
        <asp:Button ID="Btc" runat="server" Text="Search" OnClick="Btc_Click" />
        <asp:DataGrid ID="dgOrderList" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundColumn DataField="OrderNo" HeaderText="OrderNo" />
                <asp:BoundColumn DataField="OrderTime" HeaderText="OrderTime" />
                <asp:TemplateColumn HeaderText="TotalPrice">
                    <ItemTemplate><%# GetCurrency() %><%# DataBinder.Eval(Container.DataItem, "TotalPrice", "{0:0.00}") %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Pay">
                    <ItemTemplate><%# GetPay(DataBinder.Eval(Container.DataItem, "TotalPrice").ToString(), DataBinder.Eval(Container.DataItem, "AdvancePayment").ToString(), DataBinder.Eval(Container.DataItem, "Dxdjq").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Payment">
                    <ItemTemplate><%# GetPaymentName(DataBinder.Eval(Container.DataItem, "PaymentType").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Shipping">
                    <ItemTemplate><%# GetShippingName(DataBinder.Eval(Container.DataItem, "ShippingType").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Status">
                    <ItemTemplate><%# GetStatus(DataBinder.Eval(Container.DataItem, "OrderID").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
        <%= GetFeedback() %>
    </form>
</body>
</html>
