/*
 * Drives the Blazor client end to end. Each test points bUnit's NavigationManager at a route,
 * renders App, and waits for markup built from real calls to the in-process API. It then checks
 * the resulting URI, the sign-in state or the API's data. All tests in the "api" collection share
 * one ApiFactory, so they see the same seeded data. Accounts a test creates get distinct names,
 * and some tests delete theirs afterwards.
 */
using System.Net;
using System.Net.Http.Json;
using BankCalculator.Client;
using BankCalculator.Client.Service.Impl;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Shared.DTOs.BankAccount;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using Radzen.Blazor;
using Xunit;

namespace BankCalculator.Tests;

/// <summary>
/// Renders the front end's App at a route, with the services its Program registers, against the
/// API running in the test. Local storage is bUnit's loose JS interop, which stores nothing.
/// </summary>
[Collection("api")]
public class FrontEndTests : IDisposable
{
    private readonly ApiFactory _api;
    private readonly BunitContext _context;

    public FrontEndTests(ApiFactory api)
    {
        _api = api;
        // The API starts before bUnit loads the WebAssembly assemblies that its start-up would scan.
        _ = api.Server;
        _context = new BunitContext();
        // In loose mode any JS call without a setup returns a default, so getItem yields null.
        // AuthService therefore starts signed out unless a test sets up results.
        _context.JSInterop.Mode = JSRuntimeMode.Loose;
        // The base address ends in api/ as in Program, so the pages' relative routes resolve the
        // same way against the test server.
        _context.Services.AddScoped(_ => api.CreateDefaultClient(new Uri("http://localhost/api/")));
        // These are the real client services, registered as in Program, so the tests exercise
        // their actual sign-in and request handling.
        _context.Services.AddScoped<ILocalStorageService, LocalStorageService>();
        _context.Services.AddScoped<IAuthService, AuthService>();
        _context.Services.AddScoped<IHttpService, HttpService>();
        _context.Services.AddScoped<DialogService>();
        _context.Services.AddScoped<NotificationService>();
    }

    public void Dispose() => _context.Dispose();

    private NavigationManager Navigation => _context.Services.GetRequiredService<NavigationManager>();

    private IAuthService Auth => _context.Services.GetRequiredService<IAuthService>();

    /// <summary>
    /// The navigation happens before rendering, so the router picks this route on App's first
    /// render.
    /// </summary>
    private IRenderedComponent<App> Open(string uri)
    {
        Navigation.NavigateTo(uri);
        return _context.Render<App>();
    }

    /// <summary>
    /// Signing in through AuthService leaves the token in memory, where HttpService picks it up for
    /// later requests.
    /// </summary>
    private Task SignIn() => Auth.LoginAsync(ApiFactory.SeededEmail, ApiFactory.SeededPassword);

    /// <summary>
    /// The account is created directly through the API with a signed-in client, so only the UI's
    /// delete path is under test.
    /// </summary>
    private async Task<BankAccountDetailDto> CreateAccount(string name)
    {
        var client = await _api.SignedInClient();
        var response = await client.PostAsJsonAsync("api/BankAccount", ApiFactory.NewAccount(1, name, "Běžný"));
        return await response.Content.ReadFromJsonAsync<BankAccountDetailDto>(ApiFactory.Json);
    }

    /// <summary>
    /// This client has no token and only the status code is returned.
    /// </summary>
    private async Task<HttpStatusCode> ApiStatus(string uri) => (await _api.CreateClient().GetAsync(uri)).StatusCode;

    [Fact]
    public void AccountList_ShowsAccountsAndOpensDetailOfRow()
    {
        var page = Open("/");
        page.WaitForAssertion(() => Assert.Contains("Osobní účet ČS pro studenty", page.Markup), TimeSpan.FromSeconds(10));
        // Signed out, the create action is not offered. The signed-in list test below checks the
        // reverse.
        Assert.DoesNotContain("Vytvořit účet", page.Markup);

        // Clicking a cell opens that row's detail. The seeded student account is expected at id 2.
        page.FindAll("tbody td").First(cell => cell.TextContent.Contains("Osobní účet ČS pro studenty")).Click();

        page.WaitForAssertion(() => Assert.Equal("http://localhost/bank-account/2", Navigation.Uri), TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task AccountList_SignedIn_DeletesAccountOfRow()
    {
        var account = await CreateAccount("Účet ke smazání");
        await SignIn();
        var page = Open("/bank-accounts");
        page.WaitForAssertion(() => Assert.Contains("Účet ke smazání", page.Markup), TimeSpan.FromSeconds(10));
        Assert.Contains("Vytvořit účet", page.Markup);

        var row = page.FindAll("tbody tr").First(r => r.TextContent.Contains("Účet ke smazání"));
        // The row's second button is taken as the delete action.
        row.QuerySelectorAll("button")[1].Click();

        page.WaitForAssertion(() => Assert.DoesNotContain("Účet ke smazání", page.Markup), TimeSpan.FromSeconds(10));
        // Once the account is deleted, the API answers BadRequest for its id, and that status is
        // what shows it is gone from the store.
        Assert.Equal(HttpStatusCode.BadRequest, await ApiStatus($"api/BankAccount/{account.Id}"));
    }

    [Fact]
    public void AccountDetail_ShowsBasicInfoAndFees()
    {
        var page = Open("/bank-account/1");

        page.WaitForAssertion(() => Assert.Contains("Osobní účet ČS", page.Markup), TimeSpan.FromSeconds(10));
        var table = page.Find("table.w-100").TextContent;
        Assert.Contains("Česká spořitelna", table);
        Assert.Contains("Běžný", table);
        Assert.Contains("Poplatek za vedení účtu", page.Markup);
        // The seeded fee is shown with the Kč suffix.
        Assert.Contains("129 Kč", page.Markup);
    }

    [Fact]
    public void EditPage_SignedOut_RedirectsToLogin()
    {
        var page = Open("/bank-account/create");

        // The redirect has already happened when Render returns, so the URI is checked without
        // waiting. returnUrl carries the escaped original path.
        Assert.Equal("http://localhost/login?returnUrl=%2Fbank-account%2Fcreate", Navigation.Uri);
        page.WaitForAssertion(() => Assert.Contains("Obnovit heslo", page.Markup));
    }

    [Fact]
    public async Task EditPage_SignedIn_CreatesAndEditsAccount()
    {
        await SignIn();
        var page = Open("/bank-account/create");
        page.WaitForAssertion(() => Assert.Contains("Založení nového účtu", page.Markup), TimeSpan.FromSeconds(10));
        // The save is tried from another tab with the name empty. The validation message must
        // still appear and the page must not navigate.
        page.Find("input[name=BankAccountName]").Change("");
        page.FindAll("a").First(a => a.TextContent.Contains("Poplatky za platby")).Click();
        page.FindAll("button").Single(b => b.TextContent.Contains("Uložit")).Click();
        Assert.Contains("Název účtu je povinný", page.Markup);
        Assert.Equal("http://localhost/bank-account/create", Navigation.Uri);
        page.Find("input[name=BankAccountName]").Change("Účet z formuláře");
        page.FindAll("button").Single(b => b.TextContent.Contains("Uložit")).Click();

        page.WaitForAssertion(() => Assert.Equal("http://localhost/bank-accounts", Navigation.Uri), TimeSpan.FromSeconds(10));
        var accounts = await _api.CreateClient().GetFromJsonAsync<List<BankAccountDetailDto>>("api/BankAccount", ApiFactory.Json);
        var created = accounts.Single(a => a.Name == "Účet z formuláře");
        // No type was chosen in the form, so this checks that the form's default comes back as the
        // label DtoToModel reads as Current.
        Assert.Equal("Běžný", created.BankAccountType);

        page = Open($"/bank-account/{created.Id}/edit");
        page.WaitForAssertion(() => Assert.Contains("Editace účtu", page.Markup), TimeSpan.FromSeconds(10));
        page.Find("input[name=BankAccountName]").Change("Účet upravený formulářem");
        page.FindAll("button").Single(b => b.TextContent.Contains("Uložit")).Click();

        page.WaitForAssertion(() => Assert.Equal("http://localhost/bank-accounts", Navigation.Uri), TimeSpan.FromSeconds(10));
        var edited = await _api.CreateClient().GetFromJsonAsync<BankAccountDetailDto>($"api/BankAccount/{created.Id}", ApiFactory.Json);
        Assert.Equal("Účet upravený formulářem", edited.Name);
        // The account is removed so later tests in the collection do not see it.
        await (await _api.SignedInClient()).DeleteAsync($"api/BankAccount/{created.Id}");
    }

    [Fact]
    public async Task Login_SignsInAndReturnsOrShowsError()
    {
        var page = Open("/login?returnUrl=%2Fbank-account%2F1");
        var login = page.FindComponent<RadzenLogin>();

        // Login is fired through the RadzenLogin callback rather than by filling inputs. A wrong
        // password must show the error and keep no token.
        await page.InvokeAsync(() => login.Instance.Login.InvokeAsync(new LoginArgs { Username = ApiFactory.SeededEmail, Password = "špatné heslo" }));
        page.WaitForAssertion(() => Assert.Contains("Chyba přihlášení uživatele.", page.Markup), TimeSpan.FromSeconds(10));
        Assert.False(Auth.Authorized);

        await page.InvokeAsync(() => login.Instance.Login.InvokeAsync(new LoginArgs { Username = ApiFactory.SeededEmail, Password = ApiFactory.SeededPassword }));
        // A successful sign-in returns to the decoded returnUrl.
        page.WaitForAssertion(() => Assert.Equal("http://localhost/bank-account/1", Navigation.Uri), TimeSpan.FromSeconds(10));
        Assert.True(Auth.Authorized);
    }

    [Fact]
    public async Task Logout_SignsOut()
    {
        await SignIn();

        Open("/logout");

        // These checks run right after render, without a wait.
        Assert.False(Auth.Authorized);
        Assert.Equal("http://localhost/login", Navigation.Uri);
    }

    [Fact]
    public async Task ExpiredSignIn_IsAlertedThenSignedOut()
    {
        // The values are JSON text, as LocalStorageService stores them. The expiry is long past,
        // so TokenExpired is true after initialization.
        _context.JSInterop.Setup<string>("localStorage.getItem", "jwtToken").SetResult("\"token\"");
        _context.JSInterop.Setup<string>("localStorage.getItem", "jwtTokenExpiration").SetResult("\"2000-01-01T00:00:00\"");
        await Auth.InitializeAsync();
        Assert.True(Auth.TokenExpired);

        var http = _context.Services.GetRequiredService<IHttpService>();
        // HttpService refuses to send the request, navigates to logout with the reason, and
        // throws.
        await Assert.ThrowsAsync<InvalidOperationException>(() => http.Get<object>("bank"));
        Assert.Equal("http://localhost/logout?reason=tokenExpired", Navigation.Uri);

        var page = _context.Render<App>();
        page.WaitForAssertion(() => Assert.Contains("Vypršela platnost relace", page.Markup), TimeSpan.FromSeconds(10));
        // The token is kept while the expiry notice is open. Closing the dialog signs out and goes
        // to login.
        Assert.True(Auth.Authorized);
        await page.InvokeAsync(() => _context.Services.GetRequiredService<DialogService>().Close());
        page.WaitForAssertion(() => Assert.False(Auth.Authorized));
        Assert.Equal("http://localhost/login", Navigation.Uri);
    }

    [Fact]
    public void PasswordReset_SignedOut_AsksForEmailThenForNewPassword()
    {
        var page = Open("/reset-password");
        Assert.Equal("http://localhost/reset-password", Navigation.Uri);
        // An address with no account still gets the sent message.
        page.Find("input[name=Email]").Change("nikdo@bankcalculator.cz");
        page.Find("form").Submit();
        page.WaitForAssertion(() => Assert.Contains("byl odeslán email", page.Markup), TimeSpan.FromSeconds(10));

        // With a token in the query the page asks only for the new password. An unknown token
        // makes the change fail with the error message.
        page = Open("/reset-password?token=neznamy");
        Assert.Empty(page.FindAll("input[name=Email]"));
        page.Find("input[name=Password]").Change("Nové1");
        page.Find("input[name=RepeatPassword]").Change("Nové1");
        page.Find("form").Submit();
        page.WaitForAssertion(() => Assert.Contains("Nepodařilo se změnit heslo.", page.Markup), TimeSpan.FromSeconds(10));
    }
}
