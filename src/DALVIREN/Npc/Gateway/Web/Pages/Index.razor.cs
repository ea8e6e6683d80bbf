/*
 * Renders the authorized root page: a spinner while a config endpoint is queried, then a LIVE
 * banner, or a SIMULATION banner followed by the message table. OnInitializedAsync sets the two
 * flags that BuildRenderTree branches on.
 */
using DALVIREN.Npc.Gateway.Web.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System.Net.Http;
using System.Threading.Tasks;

namespace DALVIREN.Npc.Gateway.Web.Pages;

[Authorize]
[Route("/")]
public class Index: ComponentBase 
{
    private bool IsSimulationMode { get; set; }
    /// <summary>
    /// Starts true so the first render, which happens before the config request finishes, shows the
    /// spinner.
    /// </summary>
    private bool CheckingForSimulationMode { get; set; } = true;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (CheckingForSimulationMode)
        {
            builder.OpenComponent<MudProgressCircular>(0);
            builder.AddAttribute(1, "Color", Color.Default);
            builder.AddAttribute(2, "Indeterminate", true);
            builder.CloseComponent();
            return;
        }

        if (!IsSimulationMode)
        {
            builder.OpenComponent<ApplicationMode>(3);
            builder.AddAttribute(4, "Mode", "LIVE");
            builder.CloseComponent();
            return;
        }

        builder.OpenComponent<ApplicationMode>(5);
        builder.AddAttribute(6, "Mode", "SIMULATION");
        builder.CloseComponent();
        builder.AddMarkupContent(7, "\n        ");
        builder.OpenComponent<MessageTable>(8);
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        try
        {
            var configValue = await Http.GetStringAsync("v1/api/Config/is-simulated");

            // Only the exact body "True" enables simulation, so "true" or any other text means
            // live.
            IsSimulationMode = configValue == "True";
        }
        finally
        {
            // Cleared in finally so a failed request still stops the spinner; the exception still
            // propagates and IsSimulationMode stays false.
            CheckingForSimulationMode = false;
        }
    }

    [Inject]
    private HttpClient Http { get; set; } = null!;
}
