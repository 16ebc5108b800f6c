<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_News.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_News" %>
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
                <telerik:GridTableView DataSourceID="sqlDSNews" DataKeyNames="NewsLogID" AutoGenerateColumns="false">
                    <ParentTableRelation><telerik:GridRelationFields MasterKeyField="RFDate" DetailKeyField="RFDate" /></ParentTableRelation>
                    <Columns>
                        <telerik:GridBoundColumn DataField="MediaCode" HeaderText="MediaCode" />
                        <telerik:GridBoundColumn DataField="PageNumber" HeaderText="PageNumber" />
                        <telerik:GridBoundColumn DataField="NewsTitle" HeaderText="NewsTitle" />
                        <telerik:GridBoundColumn DataField="ProductName" HeaderText="ProductName" />
                        <telerik:GridBoundColumn DataField="CategoryName" HeaderText="CategoryName" />
                        <telerik:GridButtonColumn CommandName="Delete" Text="Delete" />
                    </Columns>
                </telerik:GridTableView>
            </DetailTables>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:SqlDataSource ID="sqlDSNews" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>"
        SelectCommand="SELECT * FROM vNewsLog WHERE RFDate = @RFDate">
        <SelectParameters><asp:Parameter Name="RFDate" /></SelectParameters>
    </asp:SqlDataSource>
    </telerik:RadAjaxPanel>
</asp:Content>
