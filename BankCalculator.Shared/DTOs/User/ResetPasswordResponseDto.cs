/*
 * Reset outcome carrying only a nullable text Message.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class ResetPasswordResponseDto
    {
        public string? Message { get; set; }
    }
}
