/*
 * Groups the bank, bank account and user repositories behind one disposable object with a single
 * Complete call.
 */
using BankCalculator.API.Repository.Interface;

namespace BankCalculator.API.UnitOfWork;

public interface IUnitOfWork : IDisposable
{
    IBankRepository BankRepository { get; }
    IBankAccountRepository BankAccountRepository { get; }
    IUserRepository UserRepository { get; }

    void Complete();
}
