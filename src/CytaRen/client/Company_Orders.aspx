<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Company_Orders.aspx.cs" Inherits="CytaRen.Client.Company_Orders" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <asp:DropDownList ID="lstUser" runat="server" />
            <asp:TextBox ID="tbDateFrom" runat="server" />
            <asp:CustomValidator ID="cvDateStart" runat="server" ControlToValidate="tbDateFrom" ClientValidationFunction="checkDate" ErrorMessage="Invalid date" />
            <asp:TextBox ID="tbDateTo" runat="server" />
            <asp:CustomValidator ID="cvDateEnd" runat="server" ControlToValidate="tbDateTo" ClientValidationFunction="checkDate" ErrorMessage="Invalid date" />
            <asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" OnClick="btnSearch_Click" />
            <asp:LinkButton ID="lnkHidden" runat="server" />
            <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource">
                <MasterTableView DataKeyNames="OrderID" AutoGenerateColumns="false">
                    <Columns>
                        <telerik:GridBoundColumn DataField="OrderID" HeaderText="Order" />
                        <telerik:GridBoundColumn DataField="OrderDate" HeaderText="Date" />
                        <telerik:GridBoundColumn DataField="UserName" HeaderText="User" />
                        <telerik:GridBoundColumn DataField="OrderTotal" HeaderText="Total" DataFormatString="{0:N2}" />
                    </Columns>
                    <DetailTables>
                        <telerik:GridTableView DataSourceID="sqlOrdItems" DataKeyNames="OrderDetailID" AutoGenerateColumns="false">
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
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="sqlOrdItems" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM vOrderDetail WHERE OrderID = @OrderID">
        <SelectParameters><asp:Parameter Name="OrderID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
