/*
 * Runs the API on a real MariaDB database instead of the in-memory store. A context built here
 * drops the test database. A factory of its own, outside the shared collection, then starts with
 * the in-memory store off, and its start-up is expected to migrate and seed. The test then changes
 * an account and ranks with every method on that data.
 */
using System.Net;
using System.Net.Http.Json;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.Shared.DTOs.BankAccount;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace BankCalculator.Tests;

/// <summary>
/// The API on the local MariaDB that scripts/services.sh starts, in a database of its own that the
/// migration builds anew.
/// </summary>
public class MariaDbTests
{
    private const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=bankcalculator_tests;User=bankcalculator;Password=bankcalculator";

    [Fact]
    public async Task OnMariaDb_MigratesSeedsChangesAndRanks()
    {
        // AutoDetect connects to read the server version, so the server must already be running.
        var options = new DbContextOptionsBuilder<AppDbContext>().UseMySql(ConnectionString, ServerVersion.AutoDetect(ConnectionString)).Options;
        using (var context = new AppDbContext(options))
        {
            // Dropping the database makes start-up migrate and seed from empty on every run.
            context.Database.EnsureDeleted();
        }
        using var api = new ApiFactory
        {
            Settings = { ["UseInMemoryDatabase"] = "false", ["ConnectionStrings:Dev"] = ConnectionString }
        };
        var client = await api.SignedInClient();

        var seeded = await client.GetFromJsonAsync<List<BankAccountDetailDto>>("api/BankAccount", ApiFactory.Json);
        // Ten accounts come from seeding the fresh database.
        Assert.Equal(10, seeded.Count);

        var account = ApiFactory.NewAccount(seeded[0].Bank.Id, "Účet v MariaDB", "Běžný");
        var created = await (await client.PostAsJsonAsync("api/BankAccount", account)).Content.ReadFromJsonAsync<BankAccountDetailDto>(ApiFactory.Json);
        // A fee of 0 checks that zero is written and read back, not lost.
        account.AccountManagementFees.AccountManagementFee = 0;
        Assert.Equal(HttpStatusCode.Created, (await client.PutAsJsonAsync($"api/BankAccount/{created.Id}", account)).StatusCode);
        var read = await client.GetFromJsonAsync<BankAccountDetailDto>($"api/BankAccount/{created.Id}", ApiFactory.Json);
        Assert.Equal(0, read.AccountManagementFees.AccountManagementFee);

        var noBank = await client.PutAsJsonAsync($"api/BankAccount/{created.Id}", ApiFactory.NewAccount(9999, "Bez banky", "Běžný"));
        Assert.Equal(HttpStatusCode.BadRequest, noBank.StatusCode);

        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"api/BankAccount/{created.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync($"api/BankAccount/{created.Id}")).StatusCode);

        await RankingTests.RankWithEveryMethod(client);
    }
}
