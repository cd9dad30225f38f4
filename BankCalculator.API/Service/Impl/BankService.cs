/*
 * Provides create, read, update, delete and list operations for banks over the shared unit of
 * work, returning each outcome as a Response<Bank> that carries either the bank or an exception.
 * Changes are saved with Complete right after each add, delete or modify. A lookup that finds
 * nothing produces a failed Response rather than null.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using BankCalculator.API.Service.Interface;
using BankCalculator.API.UnitOfWork;

namespace BankCalculator.API.Service.Impl
{
    public class BankService : IBankService
    {
        private readonly IUnitOfWork _unitOfWork;

        public BankService(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public Response<Bank> Create(Bank newBank)
        {
            try
            {
                _unitOfWork.BankRepository.Add(newBank);
                // Complete commits through the context that the unit of work shares with its
                // repositories, so the bank is saved by this call.
                _unitOfWork.Complete();

                return new Response<Bank>(newBank);
            }
            catch (Exception e)
            {
                return new Response<Bank>(e);
            }
        }

        public Response<Bank> Delete(int id)
        {
            // Unlike the other methods, this one catches nothing, so exceptions from the lookup or
            // the save reach the caller.
            var existingBank = _unitOfWork.BankRepository.GetById(id);
            if (existingBank == null)
            {
                return new Response<Bank>(new Exception("Bank was not found."));
            }

            _unitOfWork.BankRepository.Delete(existingBank);
            _unitOfWork.Complete();

            return new Response<Bank>(existingBank);
        }

        public Response<Bank> GetById(int id)
        {
            try
            {
                Bank bank = _unitOfWork.BankRepository.GetById(id);
                if (bank == null)
                {
                    return new Response<Bank>(new Exception("Bank was not found."));
                }
                return new Response<Bank>(bank);
            }
            catch (Exception ex)
            {
                return new Response<Bank>(ex);
            }
        }

        public Response<IEnumerable<Bank>> List()
        {
            try
            {
                // The repository's result is returned as is, without the BankId sorting that the
                // account list applies.
                return new Response<IEnumerable<Bank>>(_unitOfWork.BankRepository.GetAll());
            }
            catch (Exception e)
            {
                return new Response<IEnumerable<Bank>>(e);
            }
        }

        /// <summary>
        /// Every field but the id is copied, and the id is taken from the argument.
        /// </summary>
        public Response<Bank> Update(int id, Bank bank)
        {
            try
            {
                var existingBank = _unitOfWork.BankRepository.GetById(id);
                if (existingBank == null)
                {
                    // Throwing inside the try lets the catch return this as a failed Response.
                    throw new Exception("Bank not found.");
                }

                // Six properties are copied onto the tracked entity. Its own id is never assigned,
                // so the id parameter alone selects the bank that changes.
                existingBank.Name = bank.Name;
                existingBank.NumberOfClientsInThousands = bank.NumberOfClientsInThousands;
                existingBank.NetProfitInBillions = bank.NetProfitInBillions;
                existingBank.OperatingSince = bank.OperatingSince;
                existingBank.NumberOfAtms = bank.NumberOfAtms;
                existingBank.BalanceSheetInBillions = bank.BalanceSheetInBillions;
                _unitOfWork.BankRepository.Modify(existingBank);
                _unitOfWork.Complete();
                return new Response<Bank>(existingBank);
            }
            catch (Exception ex)
            {
                return new Response<Bank>(ex);
            }
        }
    }
}
