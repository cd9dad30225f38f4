/*
 * Loads and saves the bank account that the EditBankAccount page edits. OnInitializedAsync fetches
 * the bank list, then either copies an existing account from the API into bankAccount or builds a
 * blank one, and clears loading so the form renders. Save validates through the captured form,
 * then sends bankAccount by PUT or POST and returns to the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

using Radzen.Blazor;

namespace BankCalculator.Client.Pages;

[Authorize]
[Route("/bank-account/create")]
[Route("/bank-account/{BankAccountId:int}/edit")]
public partial class EditBankAccount
{
    /// <summary>
    /// Set by the edit route; on the create route it stays null, which picks the create path here,
    /// in Save and for the heading.
    /// </summary>
    [Parameter] public int? BankAccountId { get; set; }

    private List<BankDto> banks;

    private List<string> bankAccountTypes;

    private CreateOrUpdateBankAccountDto bankAccount;

    private bool loading = true;

    private RadzenTemplateForm<CreateOrUpdateBankAccountDto> form;

    protected override async Task OnInitializedAsync()
    {
        // Fetched first because both the bank dropdown and the default BankId of a new account
        // read it.
        banks = await HttpService.Get<List<BankDto>>("bank");

        if (BankAccountId.HasValue)
        {
            var bankAccountDto = await HttpService.Get<BankAccountDetailDto>($"BankAccount/{BankAccountId}");

            // The render reads members of every fee group, so each group taken from the loaded
            // detail must be non-null.
            bankAccount = new CreateOrUpdateBankAccountDto
            {
                AccountInfoFees = bankAccountDto.AccountInfoFees,
                AccountManagementFees = bankAccountDto.AccountManagementFees,
                AccountPaymentFees = bankAccountDto.AccountPaymentFees,
                AccountWithdrawalFees = bankAccountDto.AccountWithdrawalFees,
                HasInternetbanking = bankAccountDto.HasInternetbanking,
                AccountType = bankAccountDto.BankAccountType,
                InterestRate = bankAccountDto.InterestRate,
                BankId = bankAccountDto.Bank.Id,
                Name = bankAccountDto.Name
            };
        }
        else
        {
            // Fresh fee groups give the fee inputs objects to bind to; "Běžný" is also the first
            // entry of bankAccountTypes.
            bankAccount = new CreateOrUpdateBankAccountDto
            {
                AccountManagementFees = new AccountManagementFeesDto(),
                AccountPaymentFees = new AccountPaymentFeesDto(),
                AccountWithdrawalFees = new AccountWithdrawalFeesDto(),
                AccountInfoFees = new AccountInfoFeesDto(),
                HasInternetbanking = true,
                AccountType = "Běžný"
            };

            if (banks.Count > 0)
            {
                bankAccount.BankId = banks.First().Id;
            }
        }

        bankAccountTypes = new List<string>
        {
            "Běžný",
            "Studentský"
        };

        // Set last, so the form never renders while a field it reads is still unset.
        loading = false;
    }

    private async Task Save()
    {
        // The button is outside the form, so the form's validators run here; while one fails,
        // nothing is sent.
        if (!form.EditContext.Validate())
        {
            return;
        }

        if (BankAccountId.HasValue)
        {
            // If the awaited call throws, NavigateTo below is not reached and the user stays on
            // the page.
            await HttpService.Put<BankAccountDetailDto>($"BankAccount/{BankAccountId.Value}", bankAccount);
        }
        else
        {
            await HttpService.Post<BankAccountDetailDto>("BankAccount", bankAccount);
        }
        
        Nav.NavigateTo("/bank-accounts");
    }

    [Inject] private NavigationManager Nav { get; set; }
    
    [Inject] private IHttpService HttpService { get; set; }
}
