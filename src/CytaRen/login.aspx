<%@ Page Language="C#" MasterPageFile="~/Default.master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="CytaRen.Login" %>
<asp:Content ContentPlaceHolderID="Body" runat="server">
    <asp:UpdatePanel ID="pnlUpdate" runat="server">
        <ContentTemplate>
            <h2><asp:Literal ID="ltrHeading" runat="server" /></h2>
            <asp:UpdatePanel ID="pnlUpldateLoginx" runat="server">
                <ContentTemplate>
                    <asp:Login ID="loginx" runat="server" OnAuthenticate="login_Authenticate">
                        <LayoutTemplate>
                            <asp:Label runat="server" AssociatedControlID="UserName">User name</asp:Label>
                            <asp:TextBox ID="UserName" runat="server" />
                            <asp:Label runat="server" AssociatedControlID="Password">Password</asp:Label>
                            <asp:TextBox ID="Password" runat="server" TextMode="Password" />
                            <asp:CheckBox ID="RememberMe" runat="server" Text="Remember me" />
                            <asp:Literal ID="FailureText" runat="server" EnableViewState="false" />
                            <asp:Button ID="LoginButton" runat="server" CommandName="Login" Text="Log in" />
                            <asp:HyperLink ID="lnkReg" runat="server" Text="Register" />
                        </LayoutTemplate>
                    </asp:Login>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:PasswordRecovery ID="pwdRecovery" runat="server">
                <MailDefinition From="noreply@cytaren.local" Subject="Your password" />
            </asp:PasswordRecovery>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" ProviderName="MySqlConnector"
        UpdateCommand="UPDATE SiteUser SET IsLoggedIn = 1 WHERE SiteUserID = @SiteUserID" />
</asp:Content>
