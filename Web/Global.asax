<%@ Application Inherits="Microsoft.Practices.CompositeWeb.WebClientApplication" %>
