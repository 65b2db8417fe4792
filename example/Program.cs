/*
 * Hosts the example: one in-memory store is registered under both data interfaces, so the page
 * reads users and lines from the same instance, and a cookie sign-in endpoint takes id and role
 * from the query.
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using EVSANO.Core.DataRepositories;
using EVSANO.DataAccess.Interfaces;
using Example;

var builder = WebApplication.CreateBuilder(args);
var store = new InMemoryStore();
builder.Services.AddRazorPages();
builder.Services.AddLocalization();
// Lets every Unicode range through the HTML encoder, so non-Latin text is written as is rather
// than as character references.
builder.Services.AddWebEncoders(o => o.TextEncoderSettings = new TextEncoderSettings(UnicodeRanges.All));
builder.Services.AddAuthentication("Cookies").AddCookie(o => o.LoginPath = "/login");
builder.Services.AddSingleton<IDataStore>(store);
builder.Services.AddSingleton<IPaginatedDataRepository<string>>(store);

var app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.MapGet("/login", (string id, string role) => Results.SignIn(new ClaimsPrincipal(new ClaimsIdentity(
    new[] { new Claim(ClaimTypes.NameIdentifier, id), new Claim(ClaimTypes.Role, role) }, "Cookies"))));
app.MapRazorPages();
app.Run();
