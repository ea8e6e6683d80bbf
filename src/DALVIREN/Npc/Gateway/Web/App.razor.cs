/*
 * Routes every page of this assembly through an AuthorizeRouteView inside MainLayout, so the
 * authentication state decides whether the matched page or the view's default not-authorized
 * content appears.
 */
using DALVIREN.Npc.Gateway.Web.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace DALVIREN.Npc.Gateway.Web;

public class App : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Router>(0);
        builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
        // The outer lambda receives the matched route, and the inner one writes into that
        // fragment's own builder.
        builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => found =>
        {
            found.OpenComponent<AuthorizeRouteView>(3);
            found.AddAttribute(4, "RouteData", routeData);
            found.AddAttribute(5, "DefaultLayout", typeof(MainLayout));
            found.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
