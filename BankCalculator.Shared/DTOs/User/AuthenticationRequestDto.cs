/*
 * Login credentials sent by the client, email and password, both nullable.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class AuthenticationRequestDto
    {
        public string? Email { get; set; }
        public string? Password { get; set; }
    }
}
