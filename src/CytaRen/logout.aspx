<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Logout.aspx.cs" Inherits="CytaRen.Logout" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:DBCalletor %>" ProviderName="MySqlConnector"
            UpdateCommand="UPDATE SiteUser SET IsLoggedIn = 0 WHERE SiteUserID = @SiteUserID">
            <UpdateParameters>
                <asp:SessionParameter Name="SiteUserID" SessionField="UserID" />
            </UpdateParameters>
        </asp:SqlDataSource>
    </form>
</body>
</html>
