/*
 * Async get, set and remove of caller-typed values stored under string keys.
 */
namespace BankCalculator.Client.Service.Interface;

public interface ILocalStorageService
{
    Task<TValue> GetAsync<TValue>(string key);

    Task SetAsync<TValue>(string key, TValue value);

    Task RemoveAsync(string key);
}
