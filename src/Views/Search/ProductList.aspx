<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<dynamic>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% if (Model.productList.Count == 0) { %><p>No product matched the search.</p><% } %>
    <ul>
    <% foreach (var product in Model.productList) { %>
        <li><%: product.Name %></li>
    <% } %>
    </ul>
</asp:Content>
