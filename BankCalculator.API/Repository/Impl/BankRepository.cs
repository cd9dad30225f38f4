/*
 * Bank repository that adds nothing to the generic Repository over the shared AppDbContext.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Repository.Interface;

namespace BankCalculator.API.Repository.Impl
{
    public class BankRepository : Repository<Bank>, IBankRepository
    {
        public BankRepository(AppDbContext context) : base(context)
        {
        }
    }
}
