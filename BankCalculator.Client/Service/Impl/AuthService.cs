using System.Net.Http.Json;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Shared.DTOs.User;
using Microsoft.AspNetCore.Components;

namespace BankCalculator.Client.Service.Impl;

/// <summary>
/// Keeps the token and its expiry in local storage. It signs in with the HttpClient itself, as
/// HttpService depends on this service for the token.
/// </summary>
public class AuthService : IAuthService
{
    private const string JwtTokenKey = "jwtToken";
    private const string JwtTokenExpirationKey = "jwtTokenExpiration";

    private readonly HttpClient _httpClient;
    private readonly NavigationManager _navigationManager;
    private readonly ILocalStorageService _localStorageService;

    public AuthService(HttpClient httpClient, NavigationManager navigationManager, ILocalStorageService localStorageService)
    {
        _httpClient = httpClient;
        _navigationManager = navigationManager;
        _localStorageService = localStorageService;
    }

    public string JwtToken { get; private set; }

    public DateTime? JwtTokenExpiration { get; private set; }

    /// <summary>
    /// True while a token is kept, even an expired one; HttpService sends that case to logout.
    /// </summary>
    public bool Authorized => !string.IsNullOrEmpty(JwtToken);

    public bool TokenExpired => JwtTokenExpiration.HasValue && JwtTokenExpiration.Value < DateTime.Now;

    public async Task InitializeAsync()
    {
        JwtToken = await _localStorageService.GetAsync<string>(JwtTokenKey);
        JwtTokenExpiration = await _localStorageService.GetAsync<DateTime?>(JwtTokenExpirationKey);
    }

    /// <summary>
    /// Throws when the API refuses the credentials.
    /// </summary>
    public async Task LoginAsync(string email, string password)
    {
        var response = await _httpClient.PostAsJsonAsync("user/Authenticate", new AuthenticationRequestDto { Email = email, Password = password });
        response.EnsureSuccessStatusCode();
        var authentication = await response.Content.ReadFromJsonAsync<AuthenticationResponseDto>();

        JwtToken = authentication.Token;
        JwtTokenExpiration = authentication.TokenExpiration;
        await _localStorageService.SetAsync(JwtTokenKey, JwtToken);
        await _localStorageService.SetAsync(JwtTokenExpirationKey, JwtTokenExpiration);
    }

    public async Task Logout()
    {
        JwtToken = null;
        JwtTokenExpiration = null;
        await _localStorageService.RemoveAsync(JwtTokenKey);
        await _localStorageService.RemoveAsync(JwtTokenExpirationKey);
        _navigationManager.NavigateTo("login");
    }
}
