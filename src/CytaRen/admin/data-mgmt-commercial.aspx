<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Commercial.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Commercial" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
    From <telerik:RadCalendar ID="calS" runat="server" />
    To <telerik:RadCalendar ID="calE" runat="server" />
    <asp:LinkButton ID="btnDeleteAll" runat="server" Text="Delete selected dates" OnClick="btnDeleteAll_Clicked" />
    <asp:LinkButton ID="btnDeleteEverything" runat="server" Text="Delete everything" OnClick="btnDeleteEverything_Clicked" />
    <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
        <MasterTableView DataKeyNames="RFDate" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridBoundColumn DataField="RFDate" HeaderText="Date" />
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
            </Columns>
            <DetailTables>
                <telerik:GridTableView DataSourceID="sqlDSComm" DataKeyNames="CommercialLogID" AutoGenerateColumns="false">
                    <ParentTableRelation><telerik:GridRelationFields MasterKeyField="RFDate" DetailKeyField="RFDate" /></ParentTableRelation>
                    <Columns>
                        <telerik:GridBoundColumn DataField="TimeStartFormatted" HeaderText="TimeStartFormatted" />
                        <telerik:GridBoundColumn DataField="MediaName" HeaderText="MediaName" />
                        <telerik:GridBoundColumn DataField="ProgramName" HeaderText="ProgramName" />
                        <telerik:GridBoundColumn DataField="AdvertiserName" HeaderText="AdvertiserName" />
                        <telerik:GridBoundColumn DataField="ProductName" HeaderText="ProductName" />
                        <telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="ProdVersionName" />
                        <telerik:GridBoundColumn DataField="TypeOfBuyName" HeaderText="TypeOfBuyName" />
                        <telerik:GridBoundColumn DataField="SubSector2Name" HeaderText="SubSector2Name" />
                        <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
                    </Columns>
                </telerik:GridTableView>
            </DetailTables>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:SqlDataSource ID="sqlDSComm" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT v.*, s2.SubSectorName AS SubSector2Name FROM vCommercialLog v LEFT JOIN SubSector s2 ON s2.SubSectorID = v.SubSector2ID WHERE v.RFDate = @RFDate">
        <SelectParameters><asp:Parameter Name="RFDate" /></SelectParameters>
    </asp:SqlDataSource>
    </telerik:RadAjaxPanel>
</asp:Content>
