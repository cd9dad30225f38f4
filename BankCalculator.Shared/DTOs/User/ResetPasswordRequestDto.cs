/*
 * New password, given twice, plus the PasswordResetToken string that accompanies it.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class ResetPasswordRequestDto
    {
        public string? PasswordResetToken { get; set; }
        public string? Password { get; set; }
        public string? RepeatPassword { get; set; }
    }
}
