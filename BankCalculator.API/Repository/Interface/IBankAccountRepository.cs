/*
 * Adds bank-account queries by one account type or by several types, plus one that returns a
 * single account holding the worst values.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Repository.GenericRepository;
using System.Collections.Generic;

namespace BankCalculator.API.Repository.Interface
{
    public interface IBankAccountRepository : IRepository<BankAccount>
    {
        List<BankAccount> GetByBankAccountType(BankAccountType bankAccountType);
        List<BankAccount> GetByBankAccountTypes(List<BankAccountType> bankAccountTypes);
        BankAccount GetBankAccountWithWorstValues();
    }
}
