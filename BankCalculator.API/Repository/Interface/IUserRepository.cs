/*
 * Adds user lookups by e-mail address and by password reset token to the basic repository
 * operations.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Repository.GenericRepository;

namespace BankCalculator.API.Repository.Interface
{
    public interface IUserRepository : IRepository<User>
    {
        User GetByEmail(string email);
        User GetByPasswordResetToken(string passwordResetToken);
    }
}
