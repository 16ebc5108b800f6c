<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AllLastNewsAlertGraph.aspx.cs" Inherits="CytaRen.Users.AllLastNewsAlertGraph" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>News alerts</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="imgHead" runat="server" />
        <asp:LoginStatus ID="lgnStatus" runat="server" LogoutAction="Redirect" LogoutPageUrl="~/logout.aspx" />
        <telerik:RadChart ID="ChartAvenueReport" runat="server" />
    </form>
</body>
</html>
