<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Sector.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Sector" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="50" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
            <MasterTableView DataKeyNames="SectorID" AutoGenerateColumns="false">
                <DetailTables>
                    <telerik:GridTableView DataSourceID="sqlDSSubSec" DataKeyNames="SubSectorID" AutoGenerateColumns="false">
                        <ParentTableRelation><telerik:GridRelationFields MasterKeyField="SectorID" DetailKeyField="SectorID" /></ParentTableRelation>
                        <DetailTables>
                            <telerik:GridTableView DataSourceID="sqlDSCat" DataKeyNames="CategoryID" AutoGenerateColumns="false">
                                <ParentTableRelation><telerik:GridRelationFields MasterKeyField="SubSectorID" DetailKeyField="SubSectorID" /></ParentTableRelation>
                                <Columns>
                                    <telerik:GridBoundColumn DataField="CategoryCode" HeaderText="Code" />
                                    <telerik:GridBoundColumn DataField="CategoryName" HeaderText="Category" />
                                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                                </Columns>
                            </telerik:GridTableView>
                        </DetailTables>
                        <Columns>
                            <telerik:GridBoundColumn DataField="SubSectorCode" HeaderText="Code" />
                            <telerik:GridBoundColumn DataField="SubSectorName" HeaderText="Sub-sector" />
                            <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                        </Columns>
                    </telerik:GridTableView>
                </DetailTables>
                <Columns>
                    <telerik:GridBoundColumn DataField="SectorCode" HeaderText="Code" />
                    <telerik:GridBoundColumn DataField="SectorName" HeaderText="Sector" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Last modified" />
                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
    <asp:SqlDataSource ID="sqlDSSubSec" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT SubSectorID, SubSectorCode, SubSectorName FROM SubSector WHERE SectorID = @SectorID ORDER BY SubSectorName">
        <SelectParameters><asp:Parameter Name="SectorID" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="sqlDSCat" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT CategoryID, CategoryCode, CategoryName FROM Category WHERE SubSectorID = @SubSectorID ORDER BY CategoryName">
        <SelectParameters><asp:Parameter Name="SubSectorID" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
