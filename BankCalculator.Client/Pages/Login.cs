/*
 * Login page reachable at two routes. An already authorized user is sent straight to the app root.
 * A submitted login calls the auth service, then navigates to the returnUrl query value if it
 * resolves under the app's base URI, otherwise to the root. Any exception during that sequence
 * shows an error notification instead.
 */
using System;
using BankCalculator.Client.Extensions;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Shared.DTOs.User;
using Microsoft.AspNetCore.Components;
using Radzen;

namespace BankCalculator.Client.Pages;

[Route("/login")]
[Route("/admin")]
public partial class Login : ComponentBase
{
    [Inject]
    private NotificationService NotificationService { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private IAuthService AuthenticationService { get; set; }

    protected override void OnInitialized()
    {
        if (AuthenticationService.Authorized)
            NavigationManager.NavigateTo("", forceLoad: false, replace: false);
    }

    private async void OnLogin(LoginArgs args)
    {
        try
        {
            await AuthenticationService.LoginAsync(args.Username, args.Password);
            var returnUrl = GetLocalReturnUrl(NavigationManager.QueryString("returnUrl"));
            NavigationManager.NavigateTo(returnUrl, forceLoad: false, replace: false);
        }
        catch
        {
            var message = new NotificationMessage
            {
                Severity = NotificationSeverity.Error,
                Detail = "Chyba přihlášení uživatele.",
                Duration = 5000
            };
            NotificationService.Notify(message);
        }
    }
    
    private void ResetPassword()
    {
        NavigationManager.NavigateTo("/reset-password", forceLoad: false, replace: false);
    }

    private string GetLocalReturnUrl(string? returnUrl)
    {
        if (string.IsNullOrEmpty(returnUrl))
            return "/";
        var baseUri = new Uri(NavigationManager.BaseUri);
        // A relative value such as "loans?id=3" resolves under the base URI and is kept, while an
        // absolute URL on another host is not under the base, so the user goes to the root
        // instead.
        if (Uri.TryCreate(baseUri, returnUrl, out var target) && baseUri.IsBaseOf(target))
            return target.AbsoluteUri;
        return "/";
    }
}
