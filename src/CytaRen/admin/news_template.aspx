<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="news_template.aspx.cs" Inherits="CytaRen.admin.news_template" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:Panel ID="pnlUpload" runat="server">
        Template name <asp:TextBox ID="tbName" runat="server" />
        Picture 1 <asp:FileUpload ID="flPicture1" runat="server" />
        Picture 2 <asp:FileUpload ID="flPicture2" runat="server" />
        Picture 3 <asp:FileUpload ID="flPicture3" runat="server" />
        <asp:ImageButton ID="btnUpload" runat="server" AlternateText="Save" OnClick="btnUpload_Click" />
    </asp:Panel>
    <asp:Panel ID="pnlInfo" runat="server" Visible="false">
        <asp:Label ID="lblMsg1" runat="server" /><br />
        <asp:Label ID="lblMsg2" runat="server" /><br />
        <asp:Label ID="lblMsg3" runat="server" /><br />
        <asp:LinkButton ID="lnkAddNew" runat="server" Text="Add new template" OnClick="lnkAddNew_Click" CausesValidation="false" />
        <a href="news-template-list.aspx">Templates</a>
    </asp:Panel>
</asp:Content>
