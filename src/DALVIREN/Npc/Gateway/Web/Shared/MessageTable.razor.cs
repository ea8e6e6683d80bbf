/*
 * Loads a list of strings from v1/api/Message when first initialized, then shows each string as
 * one single-cell row of a MudSimpleTable.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System.Net.Http.Json;

namespace DALVIREN.Npc.Gateway.Web.Shared;

public class MessageTable : ComponentBase
{
    /// <summary>
    /// Starts empty, so the first render, made before the request returns, shows an empty table
    /// body.
    /// </summary>
    private string[] Messages { get; set; } = [];

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudSimpleTable>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(table =>
        {
            table.OpenElement(2, "tbody");
            foreach (var message in Messages)
            {
                table.OpenElement(3, "tr");
                table.OpenElement(4, "td");
                table.AddContent(5, message);
                table.CloseElement();
                table.CloseElement();
            }
            table.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// A null JSON reply becomes an empty array; once the await completes, the component renders
    /// again with one row per message.
    /// </summary>
    protected override async Task OnInitializedAsync() =>
        Messages = await Http.GetFromJsonAsync<string[]>("v1/api/Message") ?? [];

    [Inject]
    private HttpClient Http { get; set; } = null!;
}
