<%@ Page Language="C#" AutoEventWireup="true" Inherits="web.Template.moban.MypayRec" %>
<%@ Register TagPrefix="uc" TagName="MemberMenu" Src="Modules/MemberMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title><%= config.SiteTitle %></title></head>
<body>
    <form id="Form1" runat="server">
        <uc:MemberMenu ID="MemberMenu1" runat="server" />
        <asp:DataGrid ID="dgList" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundColumn DataField="AddTime" HeaderText="AddTime" />
                <asp:TemplateColumn HeaderText="AdvancePayment">
                    <ItemTemplate><%# GetCurrency() %><%# DataBinder.Eval(Container.DataItem, "AdvancePayment", "{0:0.00}") %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="Payment">
                    <ItemTemplate><%# getpays(DataBinder.Eval(Container.DataItem, "Paystyle").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="Remark" HeaderText="Remark" />
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
