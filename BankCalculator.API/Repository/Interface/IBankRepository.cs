/*
 * Bank repository contract: the generic IRepository operations for Bank, unchanged.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Repository.GenericRepository;

namespace BankCalculator.API.Repository.Interface
{
    public interface IBankRepository : IRepository<Bank>
    {
    }
}
