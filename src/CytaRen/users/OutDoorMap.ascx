<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OutDoorMap.ascx.cs" Inherits="CytaRen.Users.OutDoorMap" %>
