/*
 * Gives the client typed get, set and remove over the browser's localStorage. The auth service
 * keeps its token and expiry there between page loads.
 */
using System.Text.Json;
using BankCalculator.Client.Service.Interface;
using Microsoft.JSInterop;

namespace BankCalculator.Client.Service.Impl;

/// <summary>
/// The browser's local storage through JS interop; values are kept as JSON text.
/// </summary>
public class LocalStorageService : ILocalStorageService
{
    private readonly IJSRuntime _jsRuntime;

    public LocalStorageService(IJSRuntime jsRuntime)
    {
        _jsRuntime = jsRuntime;
    }

    public async Task<TValue> GetAsync<TValue>(string key)
    {
        var json = await _jsRuntime.InvokeAsync<string>("localStorage.getItem", key);
        // getItem gives null for a missing key, which becomes default(TValue), such as null for
        // string or DateTime?. A present value is parsed as JSON, so a stored string keeps its
        // quotes, for example "\"abc\"".
        return json == null ? default : JsonSerializer.Deserialize<TValue>(json);
    }

    public async Task SetAsync<TValue>(string key, TValue value)
        => await _jsRuntime.InvokeVoidAsync("localStorage.setItem", key, JsonSerializer.Serialize(value));

    public async Task RemoveAsync(string key)
        => await _jsRuntime.InvokeVoidAsync("localStorage.removeItem", key);
}
