<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="report_newsalert_filter.aspx.cs" Inherits="CytaRen.Users.report_newsalert_filter" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:Panel ID="pnlSearch" runat="server">
        From <telerik:RadCalendar ID="calS" runat="server" />
        To <telerik:RadCalendar ID="calE" runat="server" />
        Title <asp:TextBox ID="txtNewsTitle" runat="server" />
        <asp:CheckBox ID="chkTitle" runat="server" Text="Title" />
        <asp:CheckBox ID="chkSummary" runat="server" Text="Summary" />
        <asp:CheckBox ID="chkText" runat="server" Text="Text" />
        Advertiser <asp:DropDownList ID="lstAdvertiser" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserName" />
        Calification <asp:DropDownList ID="lstNewsType" runat="server">
            <asp:ListItem Value="0">- ALL -</asp:ListItem><asp:ListItem Value="1">Positiva</asp:ListItem><asp:ListItem Value="2">Negativa</asp:ListItem><asp:ListItem Value="3">Neutra</asp:ListItem>
        </asp:DropDownList>
        Media type <asp:DropDownList ID="lstNewsMediaType" runat="server" AutoPostBack="true" DataTextField="MediaTypeName" DataValueField="MediaTypeCode" OnSelectedIndexChanged="lstNewsMediaType_SelectedIndexChanged" />
        <asp:UpdatePanel ID="pnlUpdate_Media" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <asp:CheckBox ID="chkAllMedia" runat="server" Text="All media" Checked="true" AutoPostBack="true" OnCheckedChanged="chkAllMedia_Changed" />
                <asp:Panel ID="panelMediaList" runat="server" Visible="false">
                    <asp:CheckBoxList ID="lstMedia" runat="server" DataTextField="MediaName" DataValueField="MediaCode" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" OnClick="btnSearch_Click" />
    </asp:Panel>
</asp:Content>
