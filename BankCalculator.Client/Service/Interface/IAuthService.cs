/*
 * Contract for the client's sign-in state: a JWT with an optional expiry time, authorization and
 * expiry flags, and asynchronous initialization, login and logout.
 */
using System;
using System.Threading.Tasks;

namespace BankCalculator.Client.Service.Interface
{
    public interface IAuthService
    {
        string JwtToken { get; }

        DateTime? JwtTokenExpiration { get; }

        bool Authorized { get; }

        bool TokenExpired { get; }

        Task InitializeAsync();

        Task LoginAsync(string email, string password);

        Task Logout();
    }
}
