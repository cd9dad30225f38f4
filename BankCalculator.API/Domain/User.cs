/*
 * System.Text.Json's JsonIgnore hides the password and reset fields on output, while Newtonsoft in
 * the seeder still reads Password.
 */
using System.Text.Json.Serialization;

namespace BankCalculator.API.Domain
{
    public class User
    {
        public int Id { get; set; }
        public string? Email { get; set; }
        [JsonIgnore] public string? Password { get; set; }
        [JsonIgnore] public string? PasswordResetToken { get; set; }
        [JsonIgnore] public DateTime? PasswordResetTokenExpiration { get; set; }
    }
}
