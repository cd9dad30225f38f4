/*
 * Wraps bank account persistence in Response<T> results, taking both repositories from one
 * injected unit of work and saving with Complete after each change. Failures, including a missing
 * bank or account, come back as a Response that carries an exception instead of being thrown; the
 * exception is Delete, which catches nothing. Create checks that the referenced bank exists before
 * adding the account, and Update copies incoming values onto the tracked entity, so only that
 * entity is saved.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using BankCalculator.API.Service.Interface;
using BankCalculator.API.UnitOfWork;

namespace BankCalculator.API.Service.Impl
{
    public class BankAccountService : IBankAccountService
    {
        private readonly IUnitOfWork _unitOfWork;

        public BankAccountService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public Response<BankAccount> Create(BankAccount bankAccount)
        {
            try
            {
                // An account whose BankId matches no bank is refused before anything is added, so
                // nothing is saved.
                var bank = _unitOfWork.BankRepository.GetById(bankAccount.BankId);
                if (bank == null)
                {
                    return new Response<BankAccount>(new Exception("Bank not found."));
                }

                _unitOfWork.BankAccountRepository.Add(bankAccount);
                // Complete saves through the shared context, and the Response returns the same
                // instance that was passed in.
                _unitOfWork.Complete();

                return new Response<BankAccount>(bankAccount);
            }
            catch (Exception e)
            {
                return new Response<BankAccount>(e);
            }
        }

        public Response<BankAccount> Delete(int id)
        {
            // There is no try block here, so exceptions from the lookup, the delete or the save
            // reach the caller.
            var existingBankAccount = _unitOfWork.BankAccountRepository.GetById(id);
            if (existingBankAccount == null)
            {
                return new Response<BankAccount>(new Exception("Bank account not found."));
            }
            _unitOfWork.BankAccountRepository.Delete(existingBankAccount);
            _unitOfWork.Complete();
            return new Response<BankAccount>(existingBankAccount);
        }

        public Response<BankAccount> GetById(int id)
        {
            try
            {
                var account = _unitOfWork.BankAccountRepository.GetById(id);
                if (account == null)
                {
                    return new Response<BankAccount>(new Exception("Bank account not found."));
                }
                return new Response<BankAccount>(account);
            }
            catch (Exception ex)
            {
                return new Response<BankAccount>(ex);
            }
        }

        public Response<IEnumerable<BankAccount>> List()
        {
            try
            {
                var list = _unitOfWork.BankAccountRepository.GetAll();
                // OrderBy is stable, so accounts are grouped by BankId and keep repository order
                // within a bank; for example, BankIds 3, 1, 3, 2 become 1, 2, 3, 3. ToList runs
                // the sort inside the try.
                list = list.OrderBy(a => a.BankId).ToList();
                return new Response<IEnumerable<BankAccount>>(list);
            }
            catch (Exception e)
            {
                return new Response<IEnumerable<BankAccount>>(e);
            }
        }

        public Response<BankAccount> Update(int id, BankAccount bankAccount)
        {
            try
            {
                var existingAccount = _unitOfWork.BankAccountRepository.GetById(id);
                if (existingAccount == null)
                {
                    // Throwing inside the try lets the catch below turn this into a failed
                    // Response, the same way it handles a save error.
                    throw new Exception("Bank account not found.");
                }

                // Values are copied onto the tracked entity instead of attaching the argument. Any
                // id on the argument is ignored, so the id parameter decides which account
                // changes.
                existingAccount.Name = bankAccount.Name;
                existingAccount.BankId = bankAccount.BankId;
                existingAccount.BankAccountType = bankAccount.BankAccountType;
                existingAccount.InterestRate = bankAccount.InterestRate;
                existingAccount.HasInternetbanking = bankAccount.HasInternetbanking;
                existingAccount.AccountInfoFees = bankAccount.AccountInfoFees;
                existingAccount.AccountManagementFees = bankAccount.AccountManagementFees;
                existingAccount.AccountPaymentFees = bankAccount.AccountPaymentFees;
                existingAccount.AccountWithdrawalFees = bankAccount.AccountWithdrawalFees;
                _unitOfWork.BankAccountRepository.Modify(existingAccount);
                _unitOfWork.Complete();
                return new Response<BankAccount>(existingAccount);
            }
            catch (Exception e)
            {
                return new Response<BankAccount>(e);
            }
        }
    }
}
