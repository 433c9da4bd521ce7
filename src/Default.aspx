<%@ Page Language="C#" AutoEventWireup="true" Inherits="AjaxFinder.CrossDomainProxy" %>
