<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Traffic.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Traffic" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
    <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
        <MasterTableView DataKeyNames="DateAdded" AutoGenerateColumns="false">
            <Columns>
                <telerik:GridBoundColumn DataField="DateAdded" HeaderText="Date" />
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
            </Columns>
            <DetailTables>
                <telerik:GridTableView DataSourceID="sqlDSTraffic" DataKeyNames="TrafficLogID" AutoGenerateColumns="false">
                    <Columns>
                        <telerik:GridBoundColumn DataField="MediaCode" HeaderText="MediaCode" />
                        <telerik:GridBoundColumn DataField="Monday" HeaderText="Monday" />
                        <telerik:GridBoundColumn DataField="Tuesday" HeaderText="Tuesday" />
                        <telerik:GridBoundColumn DataField="Wednesday" HeaderText="Wednesday" />
                        <telerik:GridBoundColumn DataField="Thursday" HeaderText="Thursday" />
                        <telerik:GridBoundColumn DataField="Friday" HeaderText="Friday" />
                        <telerik:GridBoundColumn DataField="Saturday" HeaderText="Saturday" />
                        <telerik:GridBoundColumn DataField="Sunday" HeaderText="Sunday" />
                        <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
                    </Columns>
                </telerik:GridTableView>
            </DetailTables>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:SqlDataSource ID="sqlDSTraffic" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM TblTrafficLog" />
    </telerik:RadAjaxPanel>
</asp:Content>
