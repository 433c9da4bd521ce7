<%@ WebHandler Language="C#" Class="AjaxFinder.DefaultPollingServer" %>
