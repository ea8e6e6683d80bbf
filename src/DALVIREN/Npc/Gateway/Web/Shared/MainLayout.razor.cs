/*
 * Builds the authorized app layout. The MudBlazor theme, snackbar and dialog providers come first,
 * then a layout with a titled app bar and a main content container that hosts the routed page's
 * Body.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace DALVIREN.Npc.Gateway.Web.Shared;

[Authorize]
public class MainLayout : LayoutComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The providers sit at the top level so that snackbars and dialogs requested from pages
        // inside Body have a host to render into.
        builder.OpenComponent<MudThemeProvider>(0);
        builder.CloseComponent();
        builder.AddMarkupContent(1, "\n");
        builder.OpenComponent<MudSnackbarProvider>(2);
        builder.CloseComponent();
        builder.AddMarkupContent(3, "\n");
        builder.OpenComponent<MudDialogProvider>(4);
        builder.CloseComponent();
        builder.AddMarkupContent(5, "\n\n");

        builder.OpenComponent<MudLayout>(6);
        // Nested content is passed as RenderFragment lambdas, each with its own builder. Sequence
        // numbers stay fixed per call site across the whole method so diffing can match elements
        // between renders.
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<MudAppBar>(8);
            layout.AddAttribute(9, "ChildContent", (RenderFragment)(appBar =>
                appBar.AddMarkupContent(10, "\n        DALVIREN NPC Gateway\n    ")));
            layout.CloseComponent();
            layout.AddMarkupContent(11, "\n    ");

            layout.OpenComponent<MudMainContent>(12);
            layout.AddAttribute(13, "ChildContent", (RenderFragment)(mainContent =>
            {
                mainContent.OpenComponent<MudContainer>(14);
                mainContent.AddAttribute(15, "ChildContent", (RenderFragment)(container =>
                    container.AddContent(16, Body)));
                mainContent.CloseComponent();
            }));
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
