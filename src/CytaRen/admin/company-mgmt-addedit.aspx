<%@ Page Language="C#" MasterPageFile="~/AdminMaster.master" AutoEventWireup="true" CodeBehind="Company_Mgmt_AddEdit.aspx.cs" Inherits="CytaRen.Admin.Company_Mgmt_AddEdit" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnAdd_top" /><asp:PostBackTrigger ControlID="btnUpdate_top" />
            <asp:PostBackTrigger ControlID="btnAdd" /><asp:PostBackTrigger ControlID="btnUpdate" />
        </Triggers>
        <ContentTemplate>
            <asp:HiddenField ID="hdnFormMode" runat="server" />
            <asp:HiddenField ID="hdnCurPkId" runat="server" />
            <asp:Panel ID="pnlIno" runat="server" Visible="false">
                <asp:Label ID="lblMsg" runat="server" />
                <a href="company-mgmt-list.aspx">Clients</a> <a href="company-mgmt-addedit.aspx">Add new client</a>
            </asp:Panel>
            <asp:Panel ID="pnlForm" runat="server">
                <asp:Label ID="lblMsg_top" runat="server" />
                <asp:ImageButton ID="btnAdd_top" runat="server" AlternateText="Add" OnClick="btnAdd_Click" />
                <asp:ImageButton ID="btnUpdate_top" runat="server" AlternateText="Update" OnClick="btnUpdate_Click" />
                <asp:ImageButton ID="btnDelete_top" runat="server" AlternateText="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
                <asp:ImageButton ID="btnCancel_top" runat="server" AlternateText="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
                <asp:ValidationSummary ID="vSummary" runat="server" />
                Client name <asp:TextBox ID="tbCompanyName" runat="server" />
                <asp:RequiredFieldValidator ID="rfvCompName" runat="server" ControlToValidate="tbCompanyName" ErrorMessage="Client name is required" Display="None" />
                Login <asp:TextBox ID="tbLoginName" runat="server" />
                <asp:RequiredFieldValidator ID="rfvLogin" runat="server" ControlToValidate="tbLoginName" ErrorMessage="Login is required" Display="None" />
                <asp:RegularExpressionValidator ID="revLoginNae" runat="server" ControlToValidate="tbLoginName" ValidationExpression="\w+" ErrorMessage="Login: letters and digits only" Display="None" />
                Password <asp:TextBox ID="tbPassword" runat="server" />
                <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="tbPassword" ErrorMessage="Password is required" Display="None" />
                E-mail <asp:TextBox ID="tbEmail" runat="server" />
                <asp:RegularExpressionValidator ID="revEmail" runat="server" ControlToValidate="tbEmail" ValidationExpression=".+@.+" ErrorMessage="E-mail is not valid" Display="None" />
                <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="tbEmail" ErrorMessage="E-mail is required" Display="None" />
                Credits <asp:TextBox ID="tbCredits" runat="server" />
                <asp:RangeValidator ID="rvCredits" runat="server" ControlToValidate="tbCredits" Type="Integer" MinimumValue="0" MaximumValue="9999999" ErrorMessage="Credits: a number" Display="None" />
                <asp:CheckBox ID="chkUnlimitedCredits" runat="server" Text="Unlimited credits" AutoPostBack="true" OnCheckedChanged="unlimitedCredits_CheckChanged" />
                <asp:CheckBox ID="chkAcitve" runat="server" Text="Active" />
                <asp:CheckBox ID="chkNoSummary" runat="server" Text="No summary" />
                Valid from <asp:TextBox ID="tbValidFrom" runat="server" />
                <asp:CustomValidator ID="cvDateStart" runat="server" ControlToValidate="tbValidFrom" ClientValidationFunction="checkDate" ErrorMessage="Valid from: a date" Display="None" />
                <asp:RequiredFieldValidator ID="rfvDateStart" runat="server" ControlToValidate="tbValidFrom" ErrorMessage="Valid from is required" Display="None" />
                Valid to <asp:TextBox ID="tbValidTo" runat="server" />
                <asp:CustomValidator ID="cvDateEnd" runat="server" ControlToValidate="tbValidTo" ClientValidationFunction="checkDate" ErrorMessage="Valid to: a date" Display="None" />
                <asp:RequiredFieldValidator ID="rfvDateEnd" runat="server" ControlToValidate="tbValidTo" ErrorMessage="Valid to is required" Display="None" />
                Price per second <asp:DropDownList ID="lstPriceKey" runat="server" DataTextField="Value" DataValueField="AppSettingID" />
                <asp:RequiredFieldValidator ID="rfvPrice" runat="server" ControlToValidate="lstPriceKey" InitialValue="0" ErrorMessage="Price is required" Display="None" />
                News template <asp:DropDownList ID="lstNewsTemplate" runat="server" DataTextField="TemplateName" DataValueField="TemplateID" />
                Logo <asp:FileUpload ID="flLogo" runat="server" /> <asp:Image ID="imgLog" runat="server" />
                Modules <asp:CheckBoxList ID="lstModules" runat="server" DataTextField="ModuleName" DataValueField="ModuleID" />
                Advertisers <asp:CheckBoxList ID="lstchkAdvertiser" runat="server" DataTextField="AdvertiserName" />
                Categories
                <asp:DataList ID="rptSelCats" runat="server">
                    <ItemTemplate><%# Eval("CategoryName") %> (<%# Eval("CategoryCode") %>)
                        <asp:LinkButton runat="server" Text="x" OnClick="DelSelCatCode" CommandArgument='<%# Eval("CategoryID") %>' CausesValidation="false" /></ItemTemplate>
                </asp:DataList>
                <asp:CheckBox ID="chkUnlimitedCategories" runat="server" Text="Unlimited categories" AutoPostBack="true" OnCheckedChanged="chkUnlimitedCategories_CheckChanged" />
                <asp:Button ID="btnSelCats" runat="server" Text="Add selected categories" OnClick="AddSelCats" CausesValidation="false" />
                <telerik:RadGrid ID="radGridCats" runat="server" OnNeedDataSource="radGridCats_NeedDataSource" OnItemDataBound="radGridCats_ItemDataBound">
                    <MasterTableView DataKeyNames="CategoryCode,CategoryName,CategoryID" AutoGenerateColumns="false">
                        <Columns>
                            <telerik:GridClientSelectColumn />
                            <telerik:GridBoundColumn DataField="CategoryCode" HeaderText="Code" />
                            <telerik:GridBoundColumn DataField="CategoryName" HeaderText="Category" />
                            <telerik:GridBoundColumn DataField="SectorName" HeaderText="Sector" />
                        </Columns>
                    </MasterTableView>
                </telerik:RadGrid>
                New-commercial categories
                <asp:DataList ID="rptSelnewCats" runat="server">
                    <ItemTemplate><%# Eval("CategoryName") %> (<%# Eval("CategoryCode") %>)
                        <asp:LinkButton runat="server" Text="x" OnClick="DelNewSelCatCode" CommandArgument='<%# Eval("CategoryID") %>' CausesValidation="false" /></ItemTemplate>
                </asp:DataList>
                <asp:CheckBox ID="chkUnlimitedNewCategories" runat="server" Text="Unlimited new-commercial categories" AutoPostBack="true" OnCheckedChanged="chkUnlimitedNewCategories_CheckChanged" />
                <asp:Button ID="btnSelNewCats" runat="server" Text="Add selected categories" OnClick="AddNewSelCats" CausesValidation="false" />
                <telerik:RadGrid ID="radGridNewCats" runat="server" OnNeedDataSource="radGridNewCats_NeedDataSource" OnItemDataBound="radGridNewCats_ItemDataBound">
                    <MasterTableView DataKeyNames="CategoryCode,CategoryName,CategoryID" AutoGenerateColumns="false">
                        <Columns>
                            <telerik:GridClientSelectColumn />
                            <telerik:GridBoundColumn DataField="CategoryCode" HeaderText="Code" />
                            <telerik:GridBoundColumn DataField="CategoryName" HeaderText="Category" />
                            <telerik:GridBoundColumn DataField="SectorName" HeaderText="Sector" />
                        </Columns>
                    </MasterTableView>
                </telerik:RadGrid>
                <asp:ImageButton ID="btnAdd" runat="server" AlternateText="Add" OnClick="btnAdd_Click" />
                <asp:ImageButton ID="btnUpdate" runat="server" AlternateText="Update" OnClick="btnUpdate_Click" />
                <asp:ImageButton ID="btnDelete" runat="server" AlternateText="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
                <asp:ImageButton ID="btnCancel" runat="server" AlternateText="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
