/*
 * Renders the whole App under bUnit with an in-memory HTTP handler and checks what each set of
 * server replies produces: SIMULATION or LIVE mode, the message rows, the not-authorized view or
 * the loading spinner. Each test calls Start once, which registers every service before the first
 * render.
 */
using Bunit;
using DALVIREN.Npc.Gateway.Web;
using DALVIREN.Npc.Gateway.Web.Shared;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using MudBlazor.Services;
using Xunit;

namespace Tests;

public class AppTests : BunitContext
{
    // A path without a reply stays pending.
    private sealed class Server(Dictionary<string, string> replies) : HttpMessageHandler
    {
        /// <summary>
        /// Replies are looked up by absolute path, so the client's relative paths arrive with a
        /// leading slash, as in Mode.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken _) =>
            replies.TryGetValue(request.RequestUri!.AbsolutePath, out var body)
                ? Task.FromResult(new HttpResponseMessage { Content = new StringContent(body) })
                : new TaskCompletionSource<HttpResponseMessage>().Task;
    }

    private IRenderedComponent<App> Start(bool signedIn, Dictionary<string, string> replies)
    {
        var authorization = AddAuthorization();
        if (signedIn)
            authorization.SetAuthorized("user");
        // Loose mode makes unplanned JavaScript calls from MudBlazor return default values instead
        // of failing the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddMudServices();
        Services.AddSingleton(new HttpClient(new Server(replies)) { BaseAddress = new Uri("http://localhost/") });
        return Render<App>();
    }

    private const string Mode = "/v1/api/Config/is-simulated";

    [Fact]
    public void SimulationShowsTheFrameAndEveryMessage()
    {
        // The messages arrive in a second request, so the test waits for the last message before
        // checking the rest.
        var app = Start(true, new() { [Mode] = "True", ["/v1/api/Message"] = """["first","second"]""" });
        app.WaitForAssertion(() => Assert.Contains("second", app.Markup));
        Assert.Contains("DALVIREN NPC Gateway", app.Markup);
        Assert.Contains("SIMULATION mode", app.Markup);
        Assert.Contains("first", app.Markup);
    }

    [Fact]
    public void AnyOtherReplyIsLive()
    {
        // Only the exact reply "True" counts as simulation; lowercase "true" is expected to show
        // LIVE mode with no message table.
        var app = Start(true, new() { [Mode] = "true" });
        app.WaitForAssertion(() => Assert.Contains("LIVE mode", app.Markup));
        Assert.Empty(app.FindComponents<MessageTable>());
    }

    [Fact]
    public void SignedOutIsNotAuthorized()
    {
        var app = Start(false, new() { [Mode] = "True" });
        app.WaitForAssertion(() => Assert.Contains("Not authorized", app.Markup));
        Assert.Empty(app.FindComponents<ApplicationMode>());
    }

    [Fact]
    public void OnlyTheSpinnerShowsUntilTheServerAnswers()
    {
        // With no replies, every request stays pending, so only the spinner is expected.
        var app = Start(true, new());
        Assert.Single(app.FindComponents<MudProgressCircular>());
        Assert.Empty(app.FindComponents<ApplicationMode>());
    }
}
