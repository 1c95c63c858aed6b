/*
 * Starts an ASP.NET Core app that renders App with interactive server components and registers the
 * modal service once per scope.
 */
using Example;
using Ishtar.Modals;
using Ishtar.Modals.Abstractions.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddScoped<ModalService>();
// The interface gives back the same scoped ModalService, so code that injects either type shares
// one instance.
builder.Services.AddScoped<IModalService>(s => s.GetRequiredService<ModalService>());

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
