<%@ WebService Language="C#" CodeBehind="Service.cs" Class="CytaRen.WebServicesForAndroid.WebService1" %>
