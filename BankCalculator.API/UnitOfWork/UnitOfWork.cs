/*
 * Groups the bank, bank account and user repositories over one AppDbContext, so that changes made
 * through any of them are saved together by a single Complete call, which runs SaveChanges.
 * Dispose disposes that shared context.
 */
using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Repository.Impl;
using BankCalculator.API.Repository.Interface;

namespace BankCalculator.API.UnitOfWork
{
    public class UnitOfWork : IUnitOfWork, IDisposable
    {
        private readonly AppDbContext _context;

        public IBankRepository BankRepository { get; }
        public IBankAccountRepository BankAccountRepository { get; }
        public IUserRepository UserRepository { get; }

        public UnitOfWork(AppDbContext context)
        {
            _context = context;
            // All three repositories receive the same context instance.
            BankRepository = new BankRepository(context);
            BankAccountRepository = new BankAccountRepository(context);
            UserRepository = new UserRepository(context);
        }

        public void Complete()
        {
            _context.SaveChanges();
        }

        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
