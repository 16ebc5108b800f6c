<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Data_Mgmt_Product.aspx.cs" Inherits="CytaRen.Admin.Data_Mgmt_Product" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <telerik:RadAjaxPanel ID="radPanel" runat="server">
        <telerik:RadGrid ID="radGrid" runat="server" AllowPaging="true" PageSize="50" OnNeedDataSource="radGrid_NeedDataSource" OnDeleteCommand="radGrid_DeleteCommand">
            <MasterTableView DataKeyNames="ProductID" AutoGenerateColumns="false">
                <DetailTables>
                    <telerik:GridTableView DataSourceID="sqlDS" DataKeyNames="ProdVersionID" AutoGenerateColumns="false">
                        <ParentTableRelation><telerik:GridRelationFields MasterKeyField="ProductID" DetailKeyField="ProductID" /></ParentTableRelation>
                        <Columns>
                            <telerik:GridBoundColumn DataField="ProdVersionCode" HeaderText="Code" />
                            <telerik:GridBoundColumn DataField="ProdVersionName" HeaderText="Version" />
                            <telerik:GridTemplateColumn HeaderText="Videos">
                                <ItemTemplate>
                                    <asp:LinkButton ID="lnkDelShort" runat="server" Text='<%# "Delete preview " + Eval("ShortVideoFile") %>' Visible='<%# Convert.ToBoolean(Eval("ShortVideo")) %>' CommandArgument='<%# Eval("ProdVersionID") %>' OnClick="DelShortVideo" />
                                    <asp:LinkButton ID="lnkDelFull" runat="server" Text='<%# "Delete video " + Eval("FullVideoFile") %>' Visible='<%# Convert.ToBoolean(Eval("FullVideo")) %>' CommandArgument='<%# Eval("ProdVersionID") %>' OnClick="DelFullVideo" />
                                </ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                        </Columns>
                    </telerik:GridTableView>
                </DetailTables>
                <Columns>
                    <telerik:GridBoundColumn DataField="ProductCode" HeaderText="Code" />
                    <telerik:GridBoundColumn DataField="ProductName" HeaderText="Product" />
                    <telerik:GridBoundColumn DataField="BrandName" HeaderText="Brand" />
                    <telerik:GridBoundColumn DataField="LastModifiedDate" HeaderText="Last modified" />
                    <telerik:GridButtonColumn CommandName="Delete" Text="Delete" ConfirmText="Delete this record?" />
                </Columns>
            </MasterTableView>
        </telerik:RadGrid>
    </telerik:RadAjaxPanel>
    <asp:LinkButton ID="lnkHidden" runat="server" />
    <asp:SqlDataSource ID="sqlDS" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT ProdVersionID, ProdVersionCode, ProdVersionName, ShortVideo, ShortVideoFile, FullVideo, FullVideoFile FROM ProdVersion WHERE ProductID = @ProductID ORDER BY ProdVersionName">
        <SelectParameters><asp:Parameter Name="ProductID" /></SelectParameters>
    </asp:SqlDataSource>
</asp:Content>
