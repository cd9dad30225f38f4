using System.Net.Http.Headers;
using System.Net.Http.Json;
using BankCalculator.Client.Service.Interface;
using BankCalculator.Shared.DTOs;
using Microsoft.AspNetCore.Components;

namespace BankCalculator.Client.Service.Impl;

/// <summary>
/// Sends the bearer token of the signed-in user and throws when the answer is not a success.
/// </summary>
public class HttpService : IHttpService
{
    private readonly HttpClient _httpClient;
    private readonly NavigationManager _navigationManager;
    private readonly IAuthService _authService;

    public HttpService(HttpClient httpClient, NavigationManager navigationManager, IAuthService authService)
    {
        _httpClient = httpClient;
        _navigationManager = navigationManager;
        _authService = authService;
    }

    public Task<TValue> Get<TValue>(string uri) => Send<TValue>(new HttpRequestMessage(HttpMethod.Get, uri));

    public Task<TResponse> Post<TResponse>(string uri) => Send<TResponse>(new HttpRequestMessage(HttpMethod.Post, uri));

    public Task<TResponse> Post<TResponse>(string uri, object value)
        => Send<TResponse>(new HttpRequestMessage(HttpMethod.Post, uri) { Content = JsonContent.Create(value) });

    public Task<TResponse> Put<TResponse>(string uri, object value)
        => Send<TResponse>(new HttpRequestMessage(HttpMethod.Put, uri) { Content = JsonContent.Create(value) });

    public Task<TResponse> Delete<TResponse>(string uri) => Send<TResponse>(new HttpRequestMessage(HttpMethod.Delete, uri));

    private async Task<TResponse> Send<TResponse>(HttpRequestMessage request)
    {
        if (_authService.Authorized)
        {
            // An expired sign-in is not sent; the logout page tells the user why it ended. The app
            // is loaded anew there, as Radzen closes its dialogs when the location changes.
            if (_authService.TokenExpired)
            {
                _navigationManager.NavigateTo("logout?reason=tokenExpired", forceLoad: true);
                throw new InvalidOperationException("Platnost přihlášení vypršela.");
            }
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _authService.JwtToken);
        }

        using var response = await _httpClient.SendAsync(request);
        if (!response.IsSuccessStatusCode)
        {
            var error = await response.Content.ReadFromJsonAsync<ErrorDto>();
            throw new HttpRequestException(error?.Message, null, response.StatusCode);
        }

        return await response.Content.ReadFromJsonAsync<TResponse>();
    }
}
