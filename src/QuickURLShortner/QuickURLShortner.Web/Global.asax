<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Mvc" %>
<%@ Import Namespace="System.Web.Routing" %>
<script runat="server">
    void Application_Start()
    {
        RouteTable.Routes.MapRoute("Default", "{controller}/{action}", new { action = "Index" }, new { controller = "Home|ShortURL" });
        RouteTable.Routes.MapRoute("ShortUrl", "{query}", new { controller = "Home", action = "Index", query = "" });
    }
</script>
