/*
 * On load, logs the user out through the auth service; when the reason query value is
 * tokenExpired, an expiry alert is awaited first, so the logout call runs only after that alert's
 * task completes.
 */
using BankCalculator.Client.Extensions;
using BankCalculator.Client.Service.Interface;
using Microsoft.AspNetCore.Components;
using Radzen;

namespace BankCalculator.Client.Pages;

[Route("/logout")]
public partial class Logout : ComponentBase
{
    [Inject]
    private DialogService? DialogService { get; set; }
    
    [Inject]
    private IAuthService AuthenticationService { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }
    
    protected override async void OnInitialized()
    {
        if (NavigationManager.QueryString("reason") == "tokenExpired")
            await DialogService.Alert("Platnost Vaší relace vypršela. Pro její obnovení se znovu přihlašte.", "Vypršela platnost relace", new AlertOptions() { OkButtonText = "OK" });
        await AuthenticationService.Logout();
    }
}
