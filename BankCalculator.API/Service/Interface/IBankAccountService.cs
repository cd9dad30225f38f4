/*
 * Declares bank-account listing, lookup, creation, update and deletion, with each result wrapped
 * in a Response; updates name their target account by id.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using System.Collections.Generic;

namespace BankCalculator.API.Service.Interface
{
    public interface IBankAccountService
    {
        Response<IEnumerable<BankAccount>> List();
        Response<BankAccount> GetById(int id);
        Response<BankAccount> Delete(int id);
        Response<BankAccount> Create(BankAccount bankAccount);
        Response<BankAccount> Update(int id, BankAccount bankAccount);
    }
}
