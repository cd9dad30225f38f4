/*
 * The created user's Id and email, without any password fields.
 */
namespace BankCalculator.Shared.DTOs.User
{
    public class CreateUserResponseDto
    {
        public int Id { get; set; }
        public string? Email { get; set; }
    }
}
