<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="User_Mgmt_Pdf.aspx.cs" Inherits="CytaRen.Admin.User_Mgmt_Pdf" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hdnCompanyID" runat="server" />
            From <telerik:RadCalendar ID="calS" runat="server" />
            To <telerik:RadCalendar ID="calE" runat="server" />
            <asp:LinkButton ID="btnSend" runat="server" Text="Send" OnClick="btnSend_Clicked" />
            <telerik:RadGrid ID="radGrid" runat="server" OnNeedDataSource="radGrid_NeedDataSource">
                <MasterTableView DataKeyNames="Email" AutoGenerateColumns="false">
                    <Columns>
                        <telerik:GridClientSelectColumn />
                        <telerik:GridBoundColumn DataField="UserName" HeaderText="Login" />
                        <telerik:GridBoundColumn DataField="FullName" HeaderText="Name" />
                        <telerik:GridBoundColumn DataField="Email" HeaderText="E-mail" />
                        <telerik:GridBoundColumn DataField="CompanyName" HeaderText="Client" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
