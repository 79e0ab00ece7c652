<%@ WebService Language="C#" Class="UPService.UPWebService" %>
