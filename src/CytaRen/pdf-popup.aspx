<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin/pdf_popup.aspx.cs" Inherits="CytaRen.admin.pdf_popup" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="Img" runat="server" Visible="false" />
            <asp:Literal ID="myObject" runat="server" />
            <asp:Label ID="lblErrorMsg" runat="server" />
    </form>
</body>
</html>
