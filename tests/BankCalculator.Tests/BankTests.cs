/*
 * Drives the shared host over HTTP: start-up seeding, the Swagger page and the front end, then
 * create, read, update and delete for banks and accounts, and the mapping of account type labels.
 * Reads go through an anonymous client and writes through a signed-in one, so each test also shows
 * which calls need a token. Every write test deletes what it created, which keeps the seeded data
 * intact for the other classes on this host.
 */
using System.Net;
using System.Net.Http.Json;
using AutoMapper;
using BankCalculator.API.Domain;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BankCalculator.Tests;

[Collection("api")]
public class BankTests
{
    private readonly ApiFactory _api;

    public BankTests(ApiFactory api)
    {
        _api = api;
    }

    [Fact]
    public async Task Start_SeedsStoreAndServesSwaggerAndFrontEnd()
    {
        var client = _api.CreateClient();

        var banks = await client.GetFromJsonAsync<List<BankDto>>("api/Bank", ApiFactory.Json);
        // Passes only if seeding ran at start-up; both account labels must be present among the
        // seeded accounts.
        Assert.Contains(banks, bank => bank.Name == "Česká spořitelna");
        var accounts = await client.GetFromJsonAsync<List<BankAccountDetailDto>>("api/BankAccount", ApiFactory.Json);
        Assert.Contains(accounts, account => account.BankAccountType == "Studentský");
        Assert.Contains(accounts, account => account.BankAccountType == "Běžný");
        Assert.NotEmpty(await _api.SignIn());

        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("swagger/index.html")).StatusCode);
        // A path outside api/ is expected to return the front end's HTML shell with its mount
        // element rather than a 404.
        Assert.Contains("<div id=\"app\">", await client.GetStringAsync("bank-accounts"));
    }

    [Fact]
    public async Task Banks_AreReadByAnyoneAndChangedWhenSignedIn()
    {
        var anonymous = _api.CreateClient();
        var unknown = await anonymous.GetAsync("api/Bank/9999");
        // A missing bank is reported as 400 with an ErrorDto message, not as 404.
        Assert.Equal(HttpStatusCode.BadRequest, unknown.StatusCode);
        Assert.Equal("Bank was not found.", (await unknown.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);

        var bank = new CreateOrUpdateBankDto { Name = "Testovací banka", NumberOfClientsInThousands = 10, NetProfitInBillions = 0.5, OperatingSince = 2020, NumberOfAtms = 3, BalanceSheetInBillions = 7 };
        // Without a bearer token the create is refused with 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.PostAsJsonAsync("api/Bank", bank)).StatusCode);

        var client = await _api.SignedInClient();
        var created = await (await client.PostAsJsonAsync("api/Bank", bank)).Content.ReadFromJsonAsync<BankDto>(ApiFactory.Json);
        Assert.Equal("Testovací banka", (await anonymous.GetFromJsonAsync<BankDto>($"api/Bank/{created.Id}", ApiFactory.Json)).Name);

        // The same request object is changed and sent again as the update, so every field is
        // resent.
        bank.Name = "Přejmenovaná banka";
        bank.BalanceSheetInBillions = 9.5;
        var updated = await client.PutAsJsonAsync($"api/Bank/{created.Id}", bank);
        Assert.Equal(HttpStatusCode.Created, updated.StatusCode);
        var read = await anonymous.GetFromJsonAsync<BankDto>($"api/Bank/{created.Id}", ApiFactory.Json);
        Assert.Equal("Přejmenovaná banka", read.Name);
        Assert.Equal(9.5, read.BalanceSheetInBillions);

        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"api/Bank/{created.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await anonymous.GetAsync($"api/Bank/{created.Id}")).StatusCode);
        // A second delete of the same id finds nothing and answers 400, like the read before it.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.DeleteAsync($"api/Bank/{created.Id}")).StatusCode);
    }

    [Fact]
    public async Task BankAccounts_AreReadWithBankAndFeesAndChangedWhenSignedIn()
    {
        var anonymous = _api.CreateClient();
        // Account 1 is expected to exist from seeding; its detail carries the bank and all four
        // fee groups.
        var seeded = await anonymous.GetFromJsonAsync<BankAccountDetailDto>("api/BankAccount/1", ApiFactory.Json);
        Assert.NotNull(seeded.Bank.Name);
        Assert.NotNull(seeded.AccountInfoFees);
        Assert.NotNull(seeded.AccountManagementFees);
        Assert.NotNull(seeded.AccountPaymentFees);
        Assert.NotNull(seeded.AccountWithdrawalFees);
        Assert.Equal(HttpStatusCode.BadRequest, (await anonymous.GetAsync("api/BankAccount/9999")).StatusCode);

        var account = ApiFactory.NewAccount(seeded.Bank.Id, "Testovací účet", "Studentský");
        Assert.Equal(HttpStatusCode.Unauthorized, (await anonymous.PostAsJsonAsync("api/BankAccount", account)).StatusCode);

        var client = await _api.SignedInClient();
        // Bank id 9999 is assumed absent; the account endpoint uses its own message text, which
        // differs from the bank endpoint's.
        var noBank = await client.PostAsJsonAsync("api/BankAccount", ApiFactory.NewAccount(9999, "Bez banky", "Běžný"));
        Assert.Equal(HttpStatusCode.BadRequest, noBank.StatusCode);
        Assert.Equal("Bank not found.", (await noBank.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);

        var createdResponse = await client.PostAsJsonAsync("api/BankAccount", account);
        Assert.Equal(HttpStatusCode.Created, createdResponse.StatusCode);
        var created = await createdResponse.Content.ReadFromJsonAsync<BankAccountDetailDto>(ApiFactory.Json);
        Assert.Equal("Studentský", created.BankAccountType);
        Assert.Equal(49, created.AccountManagementFees.AccountManagementFee);

        account.Name = "Upravený účet";
        account.AccountType = "Běžný";
        // Changing the nested fee from 49 to 19 while the SMS fee stays 2 checks that the update
        // rewrites nested fee groups and keeps the unchanged values.
        account.AccountManagementFees.AccountManagementFee = 19;
        Assert.Equal(HttpStatusCode.Created, (await client.PutAsJsonAsync($"api/BankAccount/{created.Id}", account)).StatusCode);
        var read = await anonymous.GetFromJsonAsync<BankAccountDetailDto>($"api/BankAccount/{created.Id}", ApiFactory.Json);
        Assert.Equal("Upravený účet", read.Name);
        Assert.Equal("Běžný", read.BankAccountType);
        Assert.Equal(19, read.AccountManagementFees.AccountManagementFee);
        Assert.Equal(2, read.AccountInfoFees.InformativeSmsFee);

        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"api/BankAccount/{created.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await anonymous.GetAsync($"api/BankAccount/{created.Id}")).StatusCode);
    }

    [Theory]
    [InlineData("Běžný", BankAccountType.Current)]
    [InlineData("Studentský", BankAccountType.Student)]
    [InlineData("Spořicí", BankAccountType.Unknown)]
    public void AccountTypeLabel_MapsBackToType(string label, BankAccountType expected)
    {
        // The mapper comes from the host's services, so the app's own profiles are tested with no
        // HTTP call.
        var mapper = _api.Services.GetRequiredService<IMapper>();

        // The label becomes the enum: 'Běžný' gives Current, 'Studentský' gives Student, and an
        // unknown label such as 'Spořicí' gives Unknown rather than an error.
        var account = mapper.Map<BankAccount>(ApiFactory.NewAccount(1, "Účet", label));

        Assert.Equal(expected, account.BankAccountType);
        // The nested fee group is mapped too, keeping the 49 from NewAccount.
        Assert.Equal(49, account.AccountManagementFees.AccountManagementFee);
    }
}
