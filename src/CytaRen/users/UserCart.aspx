<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="UserCart.aspx.cs" Inherits="CytaRen.Users.UserCart" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnItemCommand="radGrid_ItemCommand" OnPreRender="radGrid_PreRender">
        <MasterTableView DataKeyNames="ProdVersionID" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
                <telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="Version" />
                <telerik:GridBoundColumn DataField="RFDate" HeaderText="Date" DataFormatString="{0:MM/dd/yyyy}" />
                <telerik:GridBoundColumn DataField="Price" HeaderText="Price" DataFormatString="{0:N2}" />
                <telerik:GridButtonColumn CommandName="Remove" Text="Remove" UniqueName="Remove" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Label ID="lblMsg" runat="server" />
    <asp:LinkButton ID="lnkClearCart" runat="server" Text="Clear cart" OnClick="lnkClearCart_Click" />
    <asp:LinkButton ID="lnkCheckout" runat="server" Text="Checkout" OnClick="lnkCheckout_Click" />
</asp:Content>
