<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Country_Mgmt.aspx.cs" Inherits="CytaRen.Admin.Country_Mgmt" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:DropDownList ID="lstCountry" runat="server" DataSourceID="sqlDSCountry" DataTextField="CountryName" DataValueField="CountryID" AutoPostBack="true" OnDataBound="lstCountry_DataBound" OnSelectedIndexChanged="lstCountry_SelectedIndexChanged" />
    <asp:CheckBoxList ID="lstMediaType" runat="server" DataSourceID="sqlDSMediaType" DataTextField="MediaTypeName" DataValueField="MediaTypeCode" />
    <asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Clicked" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:SqlDataSource ID="sqlDSCountry" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT CountryID, CountryName FROM Country ORDER BY CountryName" />
    <asp:SqlDataSource ID="sqlDSMediaType" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" SelectCommand="SELECT MediaTypeCode, MediaTypeName FROM MediaType ORDER BY MediaTypeName" />
</asp:Content>
