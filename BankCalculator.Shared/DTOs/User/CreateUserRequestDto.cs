/*
 * Registration input carrying the password twice, as Password and RepeatPassword.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class CreateUserRequestDto
    {
        public string? Email { get; set; }
        public string? Password { get; set; }
        public string? RepeatPassword { get; set; }
    }
}
