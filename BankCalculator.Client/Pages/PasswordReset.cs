/*
 * Password reset page that handles two steps in one component: one sends the entered email to the
 * server to request a reset email, and the other posts a new password together with the token read
 * from the token query value. Both request objects are created in OnInitialized, so the handlers
 * rely on that having run. Each handler posts through the HTTP service and shows a success or
 * error notification depending on whether the call throws.
 */
using System.Threading.Tasks;
using Radzen.Blazor;
using BankCalculator.Client.Service.Interface;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Radzen;
using BankCalculator.Shared.DTOs.User;
using BankCalculator.Client.Extensions;

namespace BankCalculator.Client.Pages;

[Route("/reset-password")]
public partial class PasswordReset : ComponentBase
{
    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private IHttpService HttpService { get; set; }

    [Inject]
    private NotificationService NotificationService { get; set; }


    private SendPasswordResetEmailRequestDto SendPasswordResetEmailRequest;

    private ResetPasswordRequestDto ResetPasswordRequest;

    protected override void OnInitialized()
    {
        base.OnInitialized();
        SendPasswordResetEmailRequest = new();
        ResetPasswordRequest = new();
        // A missing token becomes an empty string, so the reset request carries an empty token
        // rather than null.
        ResetPasswordRequest.PasswordResetToken = NavigationManager.QueryString("token") ?? string.Empty;
    }

    private async Task SendPasswordResetEmail()
    {
        // Declared outside the try so that both branches assign it and a single Notify call
        // follows.
        NotificationMessage message;
        try
        {
            await HttpService.Post<SendPasswordResetEmailResponseDto>("user/SendPasswordResetEmail", SendPasswordResetEmailRequest);
            message = new NotificationMessage
            {
                Severity = NotificationSeverity.Success,
                Detail = $"Na emailovou adresu {SendPasswordResetEmailRequest.Email} byl odeslán email se žádostí o obnovu hesla.",
                Duration = 5000
            };
        }
        catch
        {
            message = new NotificationMessage
            {
                Severity = NotificationSeverity.Error,
                Detail = $"Na emailovou adresu {SendPasswordResetEmailRequest.Email} se nepodařilo odeslat žádost o obnovení hesla.",
                Duration = 5000
            };
        }
        NotificationService.Notify(message);
    }


    private async Task ResetPassword()
    {
        NotificationMessage message;
        try
        {
            // The response body is not used; only whether Post throws decides which message is
            // shown.
            await HttpService.Post<ResetPasswordResponseDto>("user/ResetPassword", ResetPasswordRequest);
            message = new NotificationMessage
            {
                Severity = NotificationSeverity.Success,
                Detail = "Heslo úspěšně změněno.",
                Duration = 5000
            };
        }
        catch
        {
            message = new NotificationMessage
            {
                Severity = NotificationSeverity.Error,
                Detail = "Nepodařilo se změnit heslo.",
                Duration = 5000
            };
        }
        NotificationService.Notify(message);
    }
}
