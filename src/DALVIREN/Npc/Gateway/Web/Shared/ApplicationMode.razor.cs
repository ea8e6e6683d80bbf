/*
 * Shows the given Mode followed by " mode" as MudText, so Mode "LIVE" renders "LIVE mode"; left
 * unset, it renders " mode".
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace DALVIREN.Npc.Gateway.Web.Shared;

public class ApplicationMode : ComponentBase
{
    [Parameter]
    public string Mode { get; set; } = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(text =>
            text.AddContent(2, $"{Mode} mode")));
        builder.CloseComponent();
    }
}
