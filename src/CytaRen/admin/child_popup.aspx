<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="child_popup.aspx.cs" Inherits="CytaRen.admin.child_popup" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="Img" runat="server" />
    </form>
</body>
</html>
