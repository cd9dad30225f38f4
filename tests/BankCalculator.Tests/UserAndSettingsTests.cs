using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using BankCalculator.Shared.DTOs;
using BankCalculator.Shared.DTOs.User;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using Xunit;

namespace BankCalculator.Tests;

[Collection("api")]
public class UserAndSettingsTests
{
    private readonly ApiFactory _api;

    public UserAndSettingsTests(ApiFactory api)
    {
        _api = api;
    }

    [Fact]
    public async Task Authenticate_GivesTokenThatSignsRequests()
    {
        var client = _api.CreateClient();
        var response = await client.PostAsJsonAsync("api/User/Authenticate", new AuthenticationRequestDto { Email = ApiFactory.SeededEmail, Password = ApiFactory.SeededPassword });
        var authentication = await response.Content.ReadFromJsonAsync<AuthenticationResponseDto>(ApiFactory.Json);
        Assert.Equal(ApiFactory.SeededEmail, authentication.Email);
        Assert.True(authentication.TokenExpiration > DateTime.Now);

        var wrongPassword = await client.PostAsJsonAsync("api/User/Authenticate", new AuthenticationRequestDto { Email = ApiFactory.SeededEmail, Password = "špatné heslo" });
        Assert.Equal(HttpStatusCode.BadRequest, wrongPassword.StatusCode);
        Assert.Equal("Invalid user.", (await wrongPassword.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);

        var signed = new HttpRequestMessage(HttpMethod.Post, "api/Settings/DecisionMethod/TopsisMethod");
        signed.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authentication.Token);
        Assert.Equal(HttpStatusCode.OK, (await client.SendAsync(signed)).StatusCode);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("není.token")]
    [InlineData("eyJhbGciOiJIUzI1NiIsInR5cCI6IkpXVCJ9.eyJpZCI6IjEifQ.c2lnbmF0dXJlIHRoYXQgZG9lcyBub3QgbWF0Y2g")]
    public async Task ProtectedActions_AnswerUnauthorizedWithoutValidToken(string? token)
    {
        var client = _api.CreateClient();
        if (token != null)
        {
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync("api/Settings/DecisionMethod/OrderMethod", null)).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsJsonAsync("api/User", new CreateUserRequestDto())).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.DeleteAsync("api/BankAccount/1")).StatusCode);
    }

    [Fact]
    public async Task CreateUser_AddsUserWhoCanSignIn()
    {
        var client = await _api.SignedInClient();
        var email = $"{Guid.NewGuid():N}@bankcalculator.cz";

        var differing = await client.PostAsJsonAsync("api/User", new CreateUserRequestDto { Email = email, Password = "Heslo1", RepeatPassword = "Heslo2" });
        Assert.Equal(HttpStatusCode.BadRequest, differing.StatusCode);

        var created = await client.PostAsJsonAsync("api/User", new CreateUserRequestDto { Email = email, Password = "Heslo1", RepeatPassword = "Heslo1" });
        Assert.Equal(HttpStatusCode.Created, created.StatusCode);
        Assert.Equal(email, (await created.Content.ReadFromJsonAsync<CreateUserResponseDto>(ApiFactory.Json)).Email);
        Assert.NotEmpty(await _api.SignIn(email, "Heslo1"));

        var taken = await client.PostAsJsonAsync("api/User", new CreateUserRequestDto { Email = email, Password = "Heslo3", RepeatPassword = "Heslo3" });
        Assert.Equal(HttpStatusCode.BadRequest, taken.StatusCode);
        Assert.Equal("User with this email already exists.", (await taken.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json)).Message);
    }

    [Fact]
    public async Task DecisionMethod_IsStoredForEachMethod()
    {
        var client = await _api.SignedInClient();
        foreach (var method in Enum.GetValues<DecisionMethodType>())
        {
            var set = await client.PostAsync($"api/Settings/DecisionMethod/{method}", null);
            Assert.Equal(method, await set.Content.ReadFromJsonAsync<DecisionMethodType>(ApiFactory.Json));
            Assert.Equal(method, await _api.CreateClient().GetFromJsonAsync<DecisionMethodType>("api/Settings/DecisionMethod", ApiFactory.Json));
        }
    }

    [Fact]
    public async Task ExceptionInsideAction_ComesBackAsErrorDto()
    {
        // ResetPassword trims both passwords before anything checks them, so a missing one throws.
        var response = await _api.CreateClient().PostAsJsonAsync("api/User/ResetPassword", new ResetPasswordRequestDto { PasswordResetToken = "token" });

        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
        var error = await response.Content.ReadFromJsonAsync<ErrorDto>(ApiFactory.Json);
        Assert.False(error.Success);
        Assert.NotEmpty(error.Message);
    }
}
