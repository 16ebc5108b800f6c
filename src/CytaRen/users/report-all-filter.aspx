<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_All_Filter.aspx.cs" Inherits="CytaRen.Users.Report_All_Filter" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Src="~/Controls/AutoCompleteExtender.ascx" TagName="AutoComplete" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
<asp:Panel ID="pnlSearch" runat="server">
<table>
<tr><td>From</td><td><telerik:RadCalendar ID="calS" runat="server" OnDefaultViewChanged="calS_ViewChanged" /></td>
<td>To</td><td><telerik:RadCalendar ID="calE" runat="server" /></td></tr>
</table>
<asp:UpdatePanel ID="pnlUpdate_ReportAllFilters" runat="server"><ContentTemplate>
<table>
<tr><td>Report</td><td><asp:DropDownList ID="lstMediaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstMediaType_SelectedIndexChanged">
<asp:ListItem Value="6" Text="Multimedia" /><asp:ListItem Value="1" Text="Competition" /></asp:DropDownList></td></tr>
<tr id="trMedia_TV" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_TV" runat="server" Text="All TV" /> <asp:Label ID="lblTVMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_TV" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr id="trMedia_Radio" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_Radio" runat="server" Text="All radio" /> <asp:Label ID="lblRadioMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_Radio" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr id="trMedia_Cable" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_Cable" runat="server" Text="All cable" /> <asp:Label ID="lblCableMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_Cable" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr id="trMedia_Press" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_Press" runat="server" Text="All press" /> <asp:Label ID="lblPressMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_Press" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr id="trMedia_OutDoor" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_OutDoor" runat="server" Text="All outdoor" /> <asp:Label ID="lblOutdoorMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_OutDoor" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr id="tr1" runat="server" visible="false"><td><asp:CheckBox ID="chkAll_Internet" runat="server" Text="All internet" /> <asp:Label ID="lblInternetMax" runat="server" /></td><td><asp:CheckBoxList ID="lstMedia_Internet" runat="server" DataTextField="MediaName" DataValueField="MediaCode" /></td></tr>
<tr><td>Sector</td><td><asp:DropDownList ID="lstSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSector_Changed" DataTextField="SectorName" DataValueField="SectorName" /></td></tr>
<tr><td>Sub-sector</td><td><asp:DropDownList ID="lstSubSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSubSector_Changed" DataTextField="SubSectorName" DataValueField="SubSectorName" />
<asp:DropDownList ID="lstSubSector2" runat="server" DataTextField="SubSectorName" DataValueField="SubSectorName" /></td></tr>
<tr><td>Category</td><td><asp:DropDownList ID="lstCategory" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstCategory_SelectedIndexChanged" DataTextField="CategoryName" DataValueField="CategoryName" /></td></tr>
</table>
<asp:Panel ID="PnlCompetitionBrands" runat="server" Visible="false">
<table><tr id="tr2" runat="server"><td><asp:CheckBox ID="chkCompetition" runat="server" Text="All brands" AutoPostBack="true" OnCheckedChanged="chkCompetition_CheckedChanged" />
<asp:CheckBox ID="chkAdvertiser" runat="server" Text="All advertisers" AutoPostBack="true" OnCheckedChanged="chkAdvertiser_CheckedChanged" /></td></tr></table>
<div id="divCompetition" runat="server"><asp:CheckBoxList ID="chkLstCompetition" runat="server" DataTextField="BrandName" DataValueField="BrandName" /></div>
<div id="divAdvertisersList" runat="server"><asp:CheckBoxList ID="ChkAdvertiserList" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserName" /></div>
</asp:Panel>
<asp:Panel ID="pnlforMultimedia" runat="server">
<table>
<tr><td>Advertiser</td><td><asp:DropDownList ID="lstAdvertiser" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserName" /></td></tr>
<tr><td>Agency</td><td><asp:DropDownList ID="lstAgency" runat="server" DataTextField="AgencyName" DataValueField="AgencyName" /></td></tr>
<tr><td>Brand</td><td><uc:AutoComplete ID="acBrand" runat="server" ServiceMethod="AutoComplete_FillBrand" /><asp:HiddenField ID="hdnUserWriteProductName" runat="server" /></td></tr>
<tr><td>Product</td><td><uc:AutoComplete ID="acProduct" runat="server" ServiceMethod="AutoComplete_FillProduct" /></td></tr>
<tr><td>Version</td><td><uc:AutoComplete ID="acVersion" runat="server" ServiceMethod="AutoComplete_FillVersion" /></td></tr>
<tr><td>Price</td><td><asp:TextBox ID="tbPriceFrom" runat="server" /><asp:RangeValidator ID="rvPriceFrom" runat="server" ControlToValidate="tbPriceFrom" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" />
<asp:TextBox ID="tbPriceTo" runat="server" /><asp:RangeValidator ID="rvPriceTo" runat="server" ControlToValidate="tbPriceTo" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" /></td></tr>
<tr><td>Time</td><td><asp:DropDownList ID="lstStartTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="60000" Text="06:00" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /></asp:DropDownList>
<asp:DropDownList ID="lstEndTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /><asp:ListItem Value="235959" Text="24:00" /></asp:DropDownList>
<asp:CompareValidator ID="cvTime" runat="server" ControlToValidate="lstEndTime" ControlToCompare="lstStartTime" Operator="GreaterThanEqual" Type="Integer" Text="*" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkFirstAppearance" runat="server" Text="First appearance only" />
<asp:CheckBox ID="chkDownload" runat="server" Text="Download all of the category" />
<asp:CheckBox ID="chkDownloadProduct" runat="server" Text="Download all of the brand" />
<asp:CheckBox ID="chkDownloadAdvertiser" runat="server" Text="Download all of the advertiser" /></td></tr>
</table>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="pnlUpdate_Submit" runat="server"><ContentTemplate>
<asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" ImageUrl="~/images/search.gif" OnClick="btnSearch_Click" />
<asp:Label ID="lblErrorMsg" runat="server" Visible="false" />
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
</asp:Content>
