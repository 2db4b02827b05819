<%@ Application Inherits="MyJQuery.MvcApplication" Language="C#" %>
