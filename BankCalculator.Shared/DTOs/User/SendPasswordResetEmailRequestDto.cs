/*
 * Reset mail target; the EmailAddress attribute rejects malformed text but lets null pass.
 */
using System.ComponentModel.DataAnnotations;

namespace BankCalculator.Shared.DTOs.User
{
    public class SendPasswordResetEmailRequestDto
    {
        [EmailAddress]
        public string? Email { get; set; }
    }
}
