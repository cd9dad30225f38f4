/*
 * Extends the generic user repository with two lookups, by email and by password reset token. Each
 * returns the first matching row.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Repository.Interface;

namespace BankCalculator.API.Repository.Impl
{
    /// <summary>
    /// Both lookups return null when no user matches.
    /// </summary>
    public class UserRepository : Repository<User>, IUserRepository
    {
        public UserRepository(AppDbContext context) : base(context)
        {
        }

        /// <summary>
        /// The comparison runs in the database query, so case sensitivity follows the column's
        /// collation.
        /// </summary>
        public User GetByEmail(string email)
            => _context.Users.FirstOrDefault(user => user.Email == email);

        public User GetByPasswordResetToken(string passwordResetToken)
            => _context.Users.FirstOrDefault(user => user.PasswordResetToken == passwordResetToken);
    }
}
