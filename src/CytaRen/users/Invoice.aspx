<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Invoice.aspx.cs" Inherits="CytaRen.Users.Invoice" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadGrid ID="radGrid" runat="server" DataSourceID="sqlDSOrd" OnPreRender="radGrid_PreRender">
        <MasterTableView DataKeyNames="OrderID" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridBoundColumn DataField="OrderID" HeaderText="Invoice" />
                <telerik:GridBoundColumn DataField="DateAdded" HeaderText="Date" DataFormatString="{0:MM/dd/yyyy}" />
                <telerik:GridBoundColumn DataField="CompanyName" HeaderText="Company" />
                <telerik:GridBoundColumn DataField="OrderTotal" HeaderText="Total" DataFormatString="{0:N2}" />
            </Columns>
            <DetailTables>
                <telerik:GridTableView DataSourceID="sqlDSOrdDetail" DataKeyNames="OrderDetailID" AutoGenerateColumns="false">
                    <ParentTableRelation><telerik:GridRelationFields MasterKeyField="OrderID" DetailKeyField="OrderID" /></ParentTableRelation>
                    <Columns>
                        <telerik:GridBoundColumn DataField="MediaTypeName" HeaderText="Media" />
                        <telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
                        <telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="Version" />
                        <telerik:GridBoundColumn DataField="Price" HeaderText="Price" DataFormatString="{0:N2}" />
                    </Columns>
                </telerik:GridTableView>
            </DetailTables>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:SqlDataSource ID="sqlDSOrd" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM vOrder WHERE SiteUserID = @SiteUserID ORDER BY OrderID DESC">
        <SelectParameters><asp:SessionParameter Name="SiteUserID" SessionField="UserID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="sqlDSOrdDetail" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM vOrderDetail WHERE OrderID = @OrderID">
        <SelectParameters><asp:Parameter Name="OrderID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
