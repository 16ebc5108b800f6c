<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DRATEBEX.aspx.cs" Inherits="CytaRen.DRATEBEX" %>
<!DOCTYPE html>
<html>
<head><title>DRATEBEX</title></head>
<body>DRATEBEX</body>
</html>
