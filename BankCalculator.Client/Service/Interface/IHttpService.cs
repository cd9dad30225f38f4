/*
 * Declares generic HTTP calls addressed by a URI string, each returning an awaitable response of a
 * caller-chosen type.
 */
namespace BankCalculator.Client.Service.Interface;

public interface IHttpService
{
    Task<TValue> Get<TValue>(string uri);
    Task<TResponse> Post<TResponse>(string uri);
    Task<TResponse> Post<TResponse>(string uri, object value);
    Task<TResponse> Put<TResponse>(string uri, object value);
    Task<TResponse> Delete<TResponse>(string uri);
}
