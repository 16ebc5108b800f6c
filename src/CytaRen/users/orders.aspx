<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Orders.aspx.cs" Inherits="CytaRen.Users.Orders" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <asp:Button ID="btnPrint" runat="server" Text="Export to PDF" OnClick="btnPrint_Clicked" />
        <asp:LinkButton ID="lnkHidden" runat="server" />
        <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnItemCommand="radGrid_ItemCommand" OnItemCreated="radGrid_ItemCreated">
            <MasterTableView DataKeyNames="OrderID" AutoGenerateColumns="false">
                <Columns>
                    <telerik:GridBoundColumn DataField="OrderID" HeaderText="Order" />
                    <telerik:GridBoundColumn DataField="OrderDate" HeaderText="Date" />
                    <telerik:GridBoundColumn DataField="OrderTotal" HeaderText="Total" DataFormatString="{0:N2}" />
                    <telerik:GridButtonColumn CommandName="DownloadAll" Text="Download all" UniqueName="selectButton" />
                </Columns>
                <DetailTables>
                    <telerik:GridTableView DataSourceID="sqlOrdItems" DataKeyNames="OrderDetailID" AutoGenerateColumns="false">
                        <ParentTableRelation><telerik:GridRelationFields MasterKeyField="OrderID" DetailKeyField="OrderID" /></ParentTableRelation>
                        <Columns>
                            <telerik:GridBoundColumn DataField="MediaTypeName" HeaderText="Media" />
                            <telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
                            <telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="Version" />
                            <telerik:GridBoundColumn DataField="Price" HeaderText="Price" DataFormatString="{0:N2}" />
                            <telerik:GridTemplateColumn UniqueName="Download">
                                <ItemTemplate><a href='../SiteFiles/Download.aspx?type=<%# Eval("MediaTypeName") %>&amp;odid=<%# Eval("OrderDetailID") %>'>Download</a></ItemTemplate>
                            </telerik:GridTemplateColumn>
                        </Columns>
                    </telerik:GridTableView>
                </DetailTables>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
    <asp:SqlDataSource ID="sqlOrdItems" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM vOrderDetail WHERE OrderID = @OrderID">
        <SelectParameters><asp:Parameter Name="OrderID" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
