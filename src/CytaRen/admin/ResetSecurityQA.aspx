<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ResetSecurityQA.aspx.cs" Inherits="CytaRen.admin.ResetSecurityQA" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
