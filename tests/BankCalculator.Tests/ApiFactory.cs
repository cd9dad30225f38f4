/*
 * Starts the API in process for tests and passes each entry of Settings to the host builder before
 * the host is built. SignIn posts credentials to the authenticate endpoint and returns the token,
 * and SignedInClient puts that token in a bearer header. NewAccount builds an account request
 * whose fee values tests check after mapping or a round trip. ApiCollection makes xUnit share one
 * factory, and so one host and store, among all classes marked with the "api" collection.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using BankCalculator.API.Data;
using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.User;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

// The tests share the in-memory store and the settings file in the output folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BankCalculator.Tests;

/// <summary>
/// The API as its Program builds it (Development environment), with settings laid over
/// appsettings.json. Program is internal; any public type of its assembly names the entry point.
/// </summary>
public class ApiFactory : WebApplicationFactory<DataSeeder>
{
    public const string SeededEmail = "admin@bankcalculator.cz";
    public const string SeededPassword = "Admin123!";

    /// <summary>
    /// Web defaults read and write camel-case names and match them case-insensitively, and the
    /// converter writes and reads enums as their names rather than numbers.
    /// </summary>
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
    {
        Converters = { new JsonStringEnumConverter() }
    };

    /// <summary>
    /// Read in ConfigureWebHost, which runs when the host is first built, so entries must be set in
    /// the initializer before the first CreateClient or Services call.
    /// </summary>
    public Dictionary<string, string> Settings { get; init; } = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        foreach (var setting in Settings)
        {
            builder.UseSetting(setting.Key, setting.Value);
        }
    }

    /// <summary>
    /// The SMS fee 2, management fee 49 and ATM fee 0 are the values tests assert later; payment
    /// fees stay at their defaults.
    /// </summary>
    public static CreateOrUpdateBankAccountDto NewAccount(int bankId, string name, string accountType) => new()
    {
        Name = name,
        AccountType = accountType,
        InterestRate = 1.5,
        HasInternetbanking = true,
        BankId = bankId,
        AccountInfoFees = new AccountInfoFeesDto { InformativeSmsFee = 2 },
        AccountManagementFees = new AccountManagementFeesDto { AccountManagementFee = 49 },
        AccountPaymentFees = new AccountPaymentFeesDto(),
        AccountWithdrawalFees = new AccountWithdrawalFeesDto { AtmWithdrawalFee = 0 }
    };

    public async Task<string> SignIn(string email = SeededEmail, string password = SeededPassword)
    {
        var response = await CreateClient().PostAsJsonAsync("api/User/Authenticate", new AuthenticationRequestDto { Email = email, Password = password });
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<AuthenticationResponseDto>(Json)).Token;
    }

    public async Task<HttpClient> SignedInClient()
    {
        var client = CreateClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await SignIn());
        return client;
    }
}

[CollectionDefinition("api")]
public class ApiCollection : ICollectionFixture<ApiFactory>
{
}
