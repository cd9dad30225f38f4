/*
 * Ranks accounts through the HTTP endpoint. The decision method is set through the settings
 * endpoint, which changes server state for later calls. A requirements object with an account type
 * and criteria ratings is then posted to RankBankAccounts. RankWithEveryMethod also serves
 * MariaDbTests and checks each method against each account type. The other tests show that ratings
 * steer the result, that bank figures decide between otherwise equal accounts, and that ratings
 * outside 1 to 10 are refused.
 */
using System.Net;
using System.Net.Http.Json;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.Bank;
using BankCalculator.Shared.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using Xunit;

namespace BankCalculator.Tests;

[Collection("api")]
public class RankingTests
{
    private readonly ApiFactory _api;

    public RankingTests(ApiFactory api)
    {
        _api = api;
    }

    /// <summary>
    /// Sets the method through the settings endpoint, ranks every type and checks that each
    /// ranking holds every account of that type, ranked densely from 1.
    /// </summary>
    internal static async Task RankWithEveryMethod(HttpClient signedInClient)
    {
        // Read once before the loops; each ranking is checked against this list.
        var accounts = await signedInClient.GetFromJsonAsync<List<BankAccountDetailDto>>("api/BankAccount", ApiFactory.Json);
        // All covers both labels, so its ranking must hold every current and student account.
        var labels = new Dictionary<AcceptableBankAccountType, string[]>
        {
            [AcceptableBankAccountType.All] = new[] { "Běžný", "Studentský" },
            [AcceptableBankAccountType.Current] = new[] { "Běžný" },
            [AcceptableBankAccountType.Student] = new[] { "Studentský" }
        };

        foreach (var method in Enum.GetValues<DecisionMethodType>())
        {
            (await signedInClient.PostAsync($"api/Settings/DecisionMethod/{method}", null)).EnsureSuccessStatusCode();
            foreach (var (type, typeLabels) in labels)
            {
                var ranked = await Rank(signedInClient, type, new BankAccountCriteriaRatingsDto());

                // Ids are sorted on both sides, so the check compares which accounts are ranked,
                // not their order.
                var expected = accounts.Where(a => typeLabels.Contains(a.BankAccountType)).Select(a => a.Id).Order();
                Assert.Equal(expected, ranked.Select(r => r.BankAccount.Id).Order());
                Assert.Equal(1, ranked[0].Rank);
                for (var i = 1; i < ranked.Count; i++)
                {
                    // The list must come back in rank order, with each rank equal to the one
                    // before or one above it: 1, 1, 2 passes and 1, 3 fails.
                    Assert.InRange(ranked[i].Rank, ranked[i - 1].Rank, ranked[i - 1].Rank + 1);
                }
            }
        }
    }

    internal static async Task<List<RankedBankAccountDto>> Rank(HttpClient client, AcceptableBankAccountType type, BankAccountCriteriaRatingsDto ratings)
    {
        var requirements = new BankAccountRequirementsDto { RequiredBankAccountType = type, CriteriaRatings = ratings };
        // The Json options send the account type as its name.
        var response = await client.PostAsJsonAsync("api/BankAccount/RankBankAccounts", requirements, ApiFactory.Json);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return (await response.Content.ReadFromJsonAsync<BankAccountsEvaluationResultDto>(ApiFactory.Json)).RankedBankAccounts;
    }

    [Fact]
    public async Task RankBankAccounts_RanksEveryAccountOfTheTypeWithEveryMethod()
    {
        await RankWithEveryMethod(await _api.SignedInClient());
    }

    [Fact]
    public async Task RankBankAccounts_FollowsTheRatings()
    {
        var client = await _api.SignedInClient();
        (await client.PostAsync("api/Settings/DecisionMethod/LexicographicMethod", null)).EnsureSuccessStatusCode();
        var ratings = new BankAccountCriteriaRatingsDto { InterestRate = 10 };

        var ranked = await Rank(client, AcceptableBankAccountType.All, ratings);

        // The heaviest criterion decides first: Tom účet has the highest interest rate.
        Assert.Equal("Tom účet", ranked.Single(r => r.Rank == 1).BankAccount.Name);
    }

    [Fact]
    public async Task RankBankAccounts_RanksByTheOtherBankFiguresWhenEveryBankSharesOne()
    {
        var client = await _api.SignedInClient();
        var banks = await client.GetFromJsonAsync<List<BankDto>>("api/Bank", ApiFactory.Json);
        // Kept so the finally block can put each bank's ATM count back.
        var atms = banks.ToDictionary(b => b.Id, b => b.NumberOfAtms);
        var accountIds = new List<int>();
        try
        {
            foreach (var bank in banks)
            {
                // With the same ATM count at every bank, that figure cannot separate the banks, so
                // the order must come from other bank figures.
                bank.NumberOfAtms = 500;
                (await client.PutAsJsonAsync($"api/Bank/{bank.Id}", bank)).EnsureSuccessStatusCode();
            }
            // Two accounts alike but for their banks; the larger, older bank is stored first.
            foreach (var bankName in new[] { "Česká spořitelna", "Fio banka" })
            {
                var response = await client.PostAsJsonAsync("api/BankAccount", ApiFactory.NewAccount(banks.Single(b => b.Name == bankName).Id, bankName, "Běžný"));
                accountIds.Add((await response.Content.ReadFromJsonAsync<BankAccountDetailDto>(ApiFactory.Json)).Id);
            }
            (await client.PostAsync("api/Settings/DecisionMethod/WeightedSumMethod", null)).EnsureSuccessStatusCode();

            // Only the bank reliability rating is set.
            var ranked = await Rank(client, AcceptableBankAccountType.Current, new BankAccountCriteriaRatingsDto { BankReliabilityIndex = 10 });

            var ranks = accountIds.Select(id => ranked.Single(r => r.BankAccount.Id == id).Rank).ToList();
            // The account created first must rank better, with the lower number.
            Assert.True(ranks[0] < ranks[1], $"Česká spořitelna {ranks[0]}, Fio banka {ranks[1]}");
        }
        finally
        {
            // Restores the ATM counts and deletes the new accounts even when an assert fails, so
            // other tests on the shared host see the seeded data; these responses are not checked.
            foreach (var bank in banks)
            {
                bank.NumberOfAtms = atms[bank.Id];
                await client.PutAsJsonAsync($"api/Bank/{bank.Id}", bank);
            }
            foreach (var id in accountIds)
            {
                await client.DeleteAsync($"api/BankAccount/{id}");
            }
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(11)]
    public async Task RankBankAccounts_RefusesRatingOutsideOneToTen(int rating)
    {
        var requirements = new BankAccountRequirementsDto { CriteriaRatings = new BankAccountCriteriaRatingsDto { BankReliabilityIndex = rating } };

        // An anonymous client is enough to get the validation message.
        var response = await _api.CreateClient().PostAsJsonAsync("api/BankAccount/RankBankAccounts", requirements, ApiFactory.Json);

        // Only failure is required, not a particular status, and the message may go on after the
        // range text.
        Assert.False(response.IsSuccessStatusCode);
        Assert.StartsWith("Score must be in range <1;10>.", (await response.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);
    }
}
