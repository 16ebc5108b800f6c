<%@ Page Language="C#" MasterPageFile="~/UserMaster.Master" AutoEventWireup="true" CodeBehind="Report-Internet-Filter.aspx.cs" Inherits="CytaRen.Users.Report_Internet_Filter" %>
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
<tr><td>Sub-sector</td><td><asp:DropDownList ID="lstSubSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstSubSector_Changed" DataTextField="SubSectorName" DataValueField="SubSectorID" />
<asp:DropDownList ID="lstSubSector2" runat="server" DataTextField="SubSectorName" DataValueField="SubSectorID" /></td></tr>
<tr><td>Category</td><td><asp:DropDownList ID="lstCategory" runat="server" DataTextField="CategoryName" DataValueField="CategoryID" /></td></tr>
<tr><td>Advertiser</td><td><asp:DropDownList ID="lstAdvertiser" runat="server" DataTextField="AdvertiserName" DataValueField="AdvertiserID" /></td></tr>
<tr><td>Agency</td><td><asp:DropDownList ID="lstAgency" runat="server" DataTextField="AgencyName" DataValueField="AgencyID" /></td></tr>
<tr><td>Brand</td><td><uc:AutoComplete ID="acBrand" runat="server" ServiceMethod="AutoComplete_FillBrand" /></td></tr>
<tr><td>Product</td><td><uc:AutoComplete ID="acProduct" runat="server" ServiceMethod="AutoComplete_FillProduct" /></td></tr>
<tr><td>Version</td><td><uc:AutoComplete ID="acVersion" runat="server" ServiceMethod="AutoComplete_FillVersion" /></td></tr>
</table>
</ContentTemplate></asp:UpdatePanel>
<table>
<tr><td>Time</td><td><asp:DropDownList ID="lstStartTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="60000" Text="06:00" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /></asp:DropDownList>
<asp:DropDownList ID="lstEndTime" runat="server"><asp:ListItem Value="0" Text="- ALL -" /><asp:ListItem Value="120000" Text="12:00" /><asp:ListItem Value="180000" Text="18:00" /><asp:ListItem Value="235959" Text="24:00" /></asp:DropDownList>
<asp:CompareValidator ID="cvTime" runat="server" ControlToValidate="lstEndTime" ControlToCompare="lstStartTime" Operator="GreaterThanEqual" Type="Integer" Text="*" /></td></tr>
<tr><td>Color</td><td><asp:DropDownList ID="lstColorCode" runat="server" /></td></tr>
<tr><td>Columns</td><td><asp:DropDownList ID="lstColumnsS" runat="server" /> <asp:DropDownList ID="lstColumnsE" runat="server" /></td></tr>
<tr><td>Size</td><td><asp:DropDownList ID="lstInchesS" runat="server" /> <asp:DropDownList ID="lstInchesE" runat="server" /></td></tr>
<tr><td>Page</td><td><asp:TextBox ID="tbPageNumber" runat="server" /><asp:RangeValidator ID="rvPageNumber" runat="server" ControlToValidate="tbPageNumber" Type="Integer" MinimumValue="0" MaximumValue="9999" Text="*" /></td></tr>
<tr><td>Price</td><td><asp:TextBox ID="tbPriceFrom" runat="server" /><asp:RangeValidator ID="rvPriceFrom" runat="server" ControlToValidate="tbPriceFrom" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" />
<asp:TextBox ID="tbPriceTo" runat="server" /><asp:RangeValidator ID="rvPriceTo" runat="server" ControlToValidate="tbPriceTo" Type="Integer" MinimumValue="0" MaximumValue="999999999" Text="*" /></td></tr>
<tr><td>Fields</td><td><asp:CheckBoxList ID="lstFields" runat="server" RepeatColumns="4"><asp:ListItem Value="RFDate" Text="RFDate" Selected="true" /><asp:ListItem Value="MediaTypeName" Text="MediaTypeName" Selected="true" /><asp:ListItem Value="MediaName" Text="MediaName" Selected="true" /><asp:ListItem Value="SectorName" Text="SectorName" Selected="true" /><asp:ListItem Value="SubSectorName" Text="SubSectorName" Selected="true" /><asp:ListItem Value="CategoryName" Text="CategoryName" Selected="true" /><asp:ListItem Value="AgencyName" Text="AgencyName" Selected="true" /><asp:ListItem Value="AdvertiserName" Text="AdvertiserName" Selected="true" /><asp:ListItem Value="BrandName" Text="BrandName" Selected="true" /><asp:ListItem Value="ProductName" Text="ProductName" Selected="true" /><asp:ListItem Value="ProdVersionName" Text="ProdVersionName" Selected="true" /><asp:ListItem Value="TimeStartFormatted" Text="TimeStartFormatted" Selected="true" /><asp:ListItem Value="TimeEndFormatted" Text="TimeEndFormatted" Selected="true" /><asp:ListItem Value="PressBodyCode" Text="PressBodyCode" Selected="true" /><asp:ListItem Value="ColorCode" Text="ColorCode" Selected="true" /><asp:ListItem Value="ClassCode" Text="ClassCode" Selected="true" /><asp:ListItem Value="Wide" Text="Wide" Selected="true" /><asp:ListItem Value="Length" Text="Length" Selected="true" /><asp:ListItem Value="PageNumber" Text="PageNumber" Selected="true" /><asp:ListItem Value="RealCost" Text="RealCost" Selected="true" /></asp:CheckBoxList></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkFirstAppearance" runat="server" Text="First appearance only" />
<asp:CheckBox ID="chkDownload" runat="server" Text="Download all of the category" />
<asp:CheckBox ID="chkDownloadProduct" runat="server" Text="Download all of the brand" />
<asp:CheckBox ID="chkDownloadAdvertiser" runat="server" Text="Download all of the advertiser" /></td></tr>
</table>
<asp:UpdatePanel ID="pnlUpdate_Submit" runat="server"><ContentTemplate>
<asp:ImageButton ID="btnSearch" runat="server" AlternateText="Search" ImageUrl="~/images/search.gif" OnClick="btnSearch_Click" />
<asp:Label ID="lblErrorMsg" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
</asp:Content>
