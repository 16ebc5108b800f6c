<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="report_news_filter.aspx.cs" Inherits="CytaRen.Users.report_news_filter" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Src="~/Controls/AutoCompleteExtender.ascx" TagName="AutoComplete" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
<asp:Panel ID="pnlSearch" runat="server">
<table>
<tr><td>From</td><td><telerik:RadCalendar ID="calS" runat="server" OnDefaultViewChanged="calS_ViewChanged" /></td>
<td>To</td><td><telerik:RadCalendar ID="calE" runat="server" /></td></tr>
<tr><td>Media type</td><td colspan="3"><asp:DropDownList ID="lstMediaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstMediaType_SelectedIndexChanged" DataTextField="MediaTypeName" DataValueField="MediaTypeCode" /></td></tr>
</table>
<table><tr><td>Media</td><td><asp:CheckBox ID="chkAllMedia" runat="server" Text="All media" />
<asp:CheckBoxList ID="lstMedia" runat="server" RepeatColumns="4" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr></table>
<asp:UpdatePanel ID="pnlUpdate_prod" runat="server"><ContentTemplate>
<table>
<tr><td>Sector</td><td><asp:DropDownList ID="lstSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSector_Changed" DataTextField="SectorName" DataValueField="SectorID" /></td></tr>
<tr><td>Sub-sector</td><td><asp:DropDownList ID="lstSubSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSubSector_Changed" DataTextField="SubSectorName" DataValueField="SubSectorID" /></td></tr>
<tr><td>Category</td><td><asp:DropDownList ID="lstCategory" runat="server" DataTextField="CategoryName" DataValueField="CategoryID" /></td></tr>
<tr><td>Advertiser</td><td><asp:DropDownList ID="lstAdvertiser" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserID" /></td></tr>
<tr><td>Product</td><td><uc:AutoComplete ID="acProduct" runat="server" ServiceMethod="AutoComplete_FillProduct" /></td></tr>
</table>
</ContentTemplate></asp:UpdatePanel>
<table>
<tr><td>Section</td><td><asp:DropDownList ID="lstSection" runat="server" /></td></tr>
<tr><td>News type</td><td><asp:DropDownList ID="lstNewsType" runat="server" /></td></tr>
<tr><td>News media</td><td><asp:DropDownList ID="lstNewsMediaType" runat="server" /></td></tr>
<tr><td>Price</td><td><asp:TextBox ID="tbPriceFrom" runat="server" /><asp:RangeValidator ID="rvPriceFrom" runat="server" ControlToValidate="tbPriceFrom" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" />
<asp:TextBox ID="tbPriceTo" runat="server" /><asp:RangeValidator ID="rvPriceTo" runat="server" ControlToValidate="tbPriceTo" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkFirstAppearance" runat="server" Text="First appearance only" />
<asp:CheckBox ID="chkDownload" runat="server" Text="Download all of the category" />
<asp:CheckBox ID="chkDownloadProduct" runat="server" Text="Download all of the product" /></td></tr>
</table>
<asp:UpdatePanel ID="pnlUpdate_Submit" runat="server"><ContentTemplate>
<asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" ImageUrl="~/images/search.gif" OnClick="btnSearch_Click" />
<asp:Label ID="lblErrorMsg" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
</asp:Content>
