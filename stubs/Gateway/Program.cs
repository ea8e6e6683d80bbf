// Stand-in for the gateway's server, which is not part of this project: it serves the client and
// answers it from the settings IsSimulated and Messages.
var app = WebApplication.CreateBuilder(args).Build();
app.UseBlazorFrameworkFiles();
app.UseStaticFiles();
app.MapGet("v1/api/Config/is-simulated", () => app.Configuration["IsSimulated"] ?? "");
app.MapGet("v1/api/Message", () => app.Configuration.GetSection("Messages").Get<string[]>() ?? []);
app.MapFallbackToFile("index.html");
app.Run();
