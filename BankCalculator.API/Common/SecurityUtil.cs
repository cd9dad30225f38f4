/*
 * Hashes passwords with BCrypt using a freshly generated salt each time and checks a plain
 * password against a stored hash.
 */
using BankCalculator.API.Domain;
using BCryptNet = BCrypt.Net.BCrypt;

namespace BankCalculator.API.Common
{
    public static class SecurityUtil
    {
        public static string HashPassword(string password)
            => BCryptNet.HashPassword(password, BCryptNet.GenerateSalt());

        /// <summary>
        /// BCrypt's Verify takes the plain password first, so the arguments are swapped here.
        /// </summary>
        public static bool PasswordsMatch(string hashedPassword, string plainPassword)
            => BCryptNet.Verify(plainPassword, hashedPassword);
    }
}
