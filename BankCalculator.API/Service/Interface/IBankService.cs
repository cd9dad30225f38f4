/*
 * Declares listing, lookup, creation, update and deletion of banks, each wrapped in a Response,
 * with updates addressed by id.
 */
using System.Collections.Generic;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;

namespace BankCalculator.API.Service.Interface
{
    public interface IBankService
    {
        Response<IEnumerable<Bank>> List();
        Response<Bank> GetById(int id);
        Response<Bank> Delete(int id);
        Response<Bank> Create(Bank newBank);
        Response<Bank> Update(int id, Bank bank);
    }
}
