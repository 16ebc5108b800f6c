<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Download.aspx.cs" Inherits="CytaRen.SiteFiles.Download" %>
<!DOCTYPE html>
<html>
<head><title>Download</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
