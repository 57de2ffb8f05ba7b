<%@ Application Codebehind="Global.asax.cs" Inherits="TaldaFen.WebApiApplication" Language="C#" %>
