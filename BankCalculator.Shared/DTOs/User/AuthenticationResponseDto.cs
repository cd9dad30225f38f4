/*
 * Login result with the user's Id, email, an issued token and when that token expires.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class AuthenticationResponseDto
    {
        public int UserId { get; set; }
        public string? Email { get; set; }
        public string? Token { get; set; }
        public DateTime TokenExpiration { get; set; }
    }
}
