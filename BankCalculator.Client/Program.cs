using BankCalculator.Client;
using BankCalculator.Client.Service.Impl;
using BankCalculator.Client.Service.Interface;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Radzen;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");

// The pages name API routes such as "BankAccount" relative to the API's root under "api/".
builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(new Uri(builder.HostEnvironment.BaseAddress), "api/") });
builder.Services.AddScoped<ILocalStorageService, LocalStorageService>();
builder.Services.AddScoped<IAuthService, AuthService>();
builder.Services.AddScoped<IHttpService, HttpService>();
builder.Services.AddScoped<DialogService>();
builder.Services.AddScoped<NotificationService>();

var host = builder.Build();
// The saved sign-in is loaded before the first page renders, so guarded pages see it.
await host.Services.GetRequiredService<IAuthService>().InitializeAsync();
await host.RunAsync();
