<%@ Application Inherits="CytaRen.Global" Language="C#" %>
