<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report_Outdoor_Filter.aspx.cs" Inherits="CytaRen.Users.Report_Outdoor_Filter" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Src="~/Controls/AutoCompleteExtender.ascx" TagName="AutoComplete" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
<telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<asp:Panel ID="pnlSearch" runat="server">
<table><tr><td>From</td><td><telerik:RadCalendar ID="calS" runat="server" OnDefaultViewChanged="calS_ViewChanged" /></td>
<td>To</td><td><telerik:RadCalendar ID="calE" runat="server" /></td></tr></table>
<asp:Panel ID="pnlmsg" runat="server">Days with records are marked.</asp:Panel>
<table>
<tr><td>Media type</td><td><asp:DropDownList ID="lstMediaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstMediaType_SelectedIndexChanged" DataTextField="MediaTypeName" DataValueField="MediaTypeCode" /></td></tr>
<tr><td>Media</td><td><asp:CheckBox ID="chkAllMedia" runat="server" Text="All media" Checked="true" AutoPostBack="true" OnCheckedChanged="chkAllMedia_CheckedChanged" />
<div id="dvMediaList" runat="server" visible="false"><asp:CheckBoxList ID="lstMedia" runat="server" RepeatColumns="4" DataTextField="MediaName" DataValueField="MediaCode" OnSelectedIndexChanged="lstMedia_SelectedIndexChanged" /></div>
<asp:DropDownList ID="drpAvenueCOunt" runat="server" Visible="false" AutoPostBack="true" OnSelectedIndexChanged="drpAvenueCOunt_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:DropDownList>
<asp:Panel ID="PanelRandomCntrolsHolder" runat="server" /><asp:Panel ID="pnlTest" runat="server" Visible="false" /></td></tr>
<tr><td>Sector</td><td><asp:DropDownList ID="lstSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSector_Changed" DataTextField="SectorName" DataValueField="SectorID" /></td></tr>
<tr><td>Sub-sector</td><td><asp:DropDownList ID="lstSubSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSubSector_Changed" DataTextField="SubSectorName" DataValueField="SubSectorID" />
<asp:DropDownList ID="lstSubSector2" runat="server" DataTextField="SubSectorName" DataValueField="SubSectorID" /></td></tr>
<tr><td>Category</td><td><asp:DropDownList ID="lstCategory" runat="server" DataTextField="CategoryName" DataValueField="CategoryID" /></td></tr>
<tr><td>Advertiser</td><td><asp:DropDownList ID="lstAdvertiser" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserID" /></td></tr>
<tr id="RowAgency" runat="server"><td>Agency</td><td><asp:DropDownList ID="lstAgency" runat="server" DataTextField="AgencyName" DataValueField="AgencyID" /></td></tr>
<tr><td>Brand</td><td><uc:AutoComplete ID="acBrand" runat="server" ServiceMethod="AutoComplete_FillBrand" /></td></tr>
<tr id="RowNegotiatedPrice" runat="server" visible="false"><td>Negotiated price</td><td><asp:TextBox ID="txtnEGOTIATEDpRICE" runat="server" /></td></tr>
<tr><td>Product</td><td><uc:AutoComplete ID="acProduct" runat="server" ServiceMethod="AutoComplete_FillProduct" /></td></tr>
<tr id="RowVersion" runat="server"><td>Version</td><td><uc:AutoComplete ID="acVersion" runat="server" ServiceMethod="AutoComplete_FillVersion" /></td></tr>
<tr id="RowOptionStartTime" runat="server"><td>Time</td><td><asp:DropDownList ID="lstStartTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="60000" Text="06:00" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /></asp:DropDownList>
<asp:DropDownList ID="lstEndTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /><asp:ListItem Value="235959" Text="24:00" /></asp:DropDownList>
<asp:CompareValidator ID="cvTime" runat="server" ControlToValidate="lstEndTime" ControlToCompare="lstStartTime" Operator="GreaterThanEqual" Type="Integer" Text="*" /></td></tr>
<tr id="RowSize" runat="server"><td>Size</td><td><asp:DropDownList ID="lstSize" runat="server" /></td></tr>
<tr id="RowQuality" runat="server"><td>Quality</td><td><asp:DropDownList ID="lstQuality" runat="server" /></td></tr>
<tr id="RowTypeofAds" runat="server"><td>Type of ads</td><td><asp:DropDownList ID="lstTypeOfAds" runat="server" /></td></tr>
<tr id="RowPriceFrom" runat="server"><td>Price</td><td><asp:TextBox ID="tbPriceFrom" runat="server" /><asp:RangeValidator ID="rvPriceFrom" runat="server" ControlToValidate="tbPriceFrom" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" />
<asp:TextBox ID="tbPriceTo" runat="server" /><asp:RangeValidator ID="rvPriceTo" runat="server" ControlToValidate="tbPriceTo" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" /></td></tr>
<tr id="RowReportFields" runat="server"><td>Fields</td><td><asp:CheckBoxList ID="lstFields" runat="server" RepeatColumns="4"><asp:ListItem Value="RFDate" Text="RFDate" Selected="true" /><asp:ListItem Value="MediaTypeName" Text="MediaTypeName" Selected="true" /><asp:ListItem Value="MediaName" Text="MediaName" Selected="true" /><asp:ListItem Value="SectorName" Text="SectorName" Selected="true" /><asp:ListItem Value="SubSectorName" Text="SubSectorName" Selected="true" /><asp:ListItem Value="CategoryName" Text="CategoryName" Selected="true" /><asp:ListItem Value="AgencyName" Text="AgencyName" Selected="true" /><asp:ListItem Value="AdvertiserName" Text="AdvertiserName" Selected="true" /><asp:ListItem Value="BrandName" Text="BrandName" Selected="true" /><asp:ListItem Value="ProductName" Text="ProductName" Selected="true" /><asp:ListItem Value="ProdVersionName" Text="ProdVersionName" Selected="true" /><asp:ListItem Value="Size" Text="Size" Selected="true" /><asp:ListItem Value="Quality" Text="Quality" Selected="true" /><asp:ListItem Value="TypeOfAds" Text="TypeOfAds" Selected="true" /><asp:ListItem Value="CarrierName" Text="CarrierName" Selected="true" /><asp:ListItem Value="VisibilityName" Text="VisibilityName" Selected="true" /><asp:ListItem Value="BetweenAvenue" Text="BetweenAvenue" Selected="true" /><asp:ListItem Value="RealCost" Text="RealCost" Selected="true" /></asp:CheckBoxList></td></tr>
<tr id="RowDownLoadAll" runat="server"><td colspan="2"><asp:CheckBox ID="chkFirstAppearance" runat="server" Text="First appearance only" />
<asp:CheckBox ID="chkDownload" runat="server" Text="Download all of the category" />
<asp:CheckBox ID="chkDownloadProduct" runat="server" Text="Download all of the brand" />
<asp:CheckBox ID="chkDownloadAdvertiser" runat="server" Text="Download all of the advertiser" /></td></tr>
</table>
<asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" ImageUrl="~/images/search.gif" OnClick="btnSearch_Click" />
<asp:ImageButton ID="btnSearchMap" runat="server" AlternateText="Map" ImageUrl="~/images/search.gif" OnClick="btnSearchMap_Click" />
<asp:Button ID="btnSearch1" runat="server" OnClick="btnSearch1_Click" />
<asp:Button ID="btnSearchMap1" runat="server" Text="Map" OnClick="btnSearch1_Click" />
<asp:Label ID="lblErrorMsg" runat="server" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:SqlDataSource ID="sqlDsSize" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT DISTINCT Size FROM OutdoorLog WHERE Size IS NOT NULL ORDER BY Size" />
<asp:SqlDataSource ID="sqlDsQuality" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT DISTINCT Quality FROM OutdoorLog WHERE Quality IS NOT NULL ORDER BY Quality" />
<asp:SqlDataSource ID="sqlDsTypeOfAds" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT DISTINCT TypeOfAds FROM OutdoorLog WHERE TypeOfAds IS NOT NULL ORDER BY TypeOfAds" />
</asp:Content>
