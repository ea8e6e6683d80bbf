/*
 * Starts the WebAssembly client: App mounts on the #app element, with MudBlazor services and
 * SignedInUser supplying the authentication state.
 */
using DALVIREN.Npc.Gateway.Web;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;
using Stubs;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
// Relative request paths such as v1/api/Message resolve against the page's base address.
builder.Services.AddScoped(_ => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddMudServices();
builder.Services.AddAuthorizationCore();
builder.Services.AddScoped<AuthenticationStateProvider, SignedInUser>();
await builder.Build().RunAsync();
