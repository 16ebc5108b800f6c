<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="RF_Upload_Outdoor.aspx.cs" Inherits="CytaRen.Admin.RF_Upload_Outdoor" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Body" runat="server">
    <asp:Panel ID="pnlUpload" runat="server">
        <asp:FileUpload ID="flRF1" runat="server" /><br />
        <asp:FileUpload ID="flRF2" runat="server" /><br />
        <asp:FileUpload ID="flRF3" runat="server" /><br />
        <asp:FileUpload ID="flRF4" runat="server" /><br />
        <asp:FileUpload ID="flRF5" runat="server" /><br />
        <asp:FileUpload ID="flRF6" runat="server" /><br />
        <asp:FileUpload ID="flRF7" runat="server" /><br />
        <asp:ImageButton ID="btnUpload" runat="server" AlternateText="Upload" OnClick="btnUpload_Click" />
    </asp:Panel>
    <asp:Panel ID="pnlInfo1" runat="server" Visible="false"><asp:Label ID="lblInfo1" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo2" runat="server" Visible="false"><asp:Label ID="lblInfo2" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo3" runat="server" Visible="false"><asp:Label ID="lblInfo3" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo4" runat="server" Visible="false"><asp:Label ID="lblInfo4" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo5" runat="server" Visible="false"><asp:Label ID="lblInfo5" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo6" runat="server" Visible="false"><asp:Label ID="lblInfo6" runat="server" /></asp:Panel>
    <asp:Panel ID="pnlInfo7" runat="server" Visible="false"><asp:Label ID="lblInfo7" runat="server" /></asp:Panel>
</asp:Content>
