/*
 * Reads bank accounts from the database context and builds a synthetic account from their highest
 * fees. The repository gets the context in its constructor and passes it to the generic base
 * class, whose _context field every query here uses. The two filter methods return the matching
 * accounts as lists. GetBankAccountWithWorstValues works in two steps: one grouped query takes the
 * maximum of each fee over all stored accounts, then those maxima are copied into a new, unsaved
 * BankAccount.
 */
using BankCalculator.API.Domain;
using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Repository.GenericRepository;
using BankCalculator.API.Repository.Interface;

namespace BankCalculator.API.Repository.Impl
{
    /// <summary>
    /// Standard reads and writes come from the generic base class; this class adds only the queries
    /// declared by IBankAccountRepository.
    /// </summary>
    public class BankAccountRepository : Repository<BankAccount>, IBankAccountRepository
    {
        public BankAccountRepository(AppDbContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns all accounts whose type equals the given value; if none match, the list is empty
        /// rather than null.
        /// </summary>
        public List<BankAccount> GetByBankAccountType(BankAccountType bankAccountType)
        {
            return _context.BankAccounts.Where(a => a.BankAccountType == bankAccountType).ToList();
        }

        /// <summary>
        /// An account matches when its type is anywhere in the list, so duplicate entries return no
        /// extra rows and an empty list returns an empty result.
        /// </summary>
        public List<BankAccount> GetByBankAccountTypes(List<BankAccountType> bankAccountTypes)
        {
            return _context.BankAccounts.Where(a => bankAccountTypes.Contains(a.BankAccountType)).ToList();
        }

        /// <summary>
        /// Each fee is maximised on its own, so the result can mix fees from different accounts: if
        /// A charges 2 for ATM withdrawal and 1 for management, and B charges 5 and 0, the result
        /// has 5 and 1.
        /// </summary>
        public BankAccount GetBankAccountWithWorstValues()
        {
            // Grouping every row under the constant key 1 puts the whole table into one group, so
            // all the maxima are computed in one aggregate query that yields at most one row.
            var worstValues = _context.BankAccounts.GroupBy(b => 1).Select(b => new
            {
                AtmBalanceInquiryFee = b.Max(b => b.AccountInfoFees.AtmBalanceInquiryFee),
                OtherBanksAtmBalanceInquiryFee =
                    b.Max(b => b.AccountInfoFees.OtherBanksAtmBalanceInquiryFee),
                ElectronicalAccountStatementFee =
                    b.Max(b => b.AccountInfoFees.ElectronicalAccountStatementFee),
                PostAccountStatementFee = b.Max(b => b.AccountInfoFees.PostAccountStatementFee),
                InformativeSmsFee = b.Max(b => b.AccountInfoFees.InformativeSmsFee),
                AccountCreationFee = b.Max(b => b.AccountManagementFees.AccountCreationFee),
                AccountManagementFee = b.Max(b => b.AccountManagementFees.AccountManagementFee),
                AtmWithdrawalFee = b.Max(b => b.AccountWithdrawalFees.AtmWithdrawalFee),
                AtmWithdrawalAbroadFee = b.Max(b => b.AccountWithdrawalFees.AtmWithdrawalAbroadFee),
                OfficeWithdrawalFee = b.Max(b => b.AccountWithdrawalFees.OfficeWithdrawalFee),
                WithdrawalFromOtherBanksAtmFee = b.Max(b => b.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee),
                WithdrawalFromOtherBanksAtmAbroadFee = b.Max(b => b.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee),
                OutgoingPaymentInternetFee = b.Max(b => b.AccountPaymentFees.OutgoingPaymentInternetFee),
                OutgoingPaymentOfficeFee = b.Max(b => b.AccountPaymentFees.OutgoingPaymentOfficeFee),
                EstablishmentOfStandingOrderInternetFee = b.Max(b => b.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee),
                EstablishmentOfStandingOrderOfficeFee = b.Max(b => b.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee),
                ExecutionOfStandingOrderInternetFee = b.Max(b => b.AccountPaymentFees.ExecutionOfStandingOrderInternetFee),
                ExecutionOfStandingOrderOfficeFee = b.Max(b => b.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee)
            }).FirstOrDefault();

            // The name, the false internet banking flag and the Current type are fixed values, not
            // taken from the data. The object is never added to the context, so nothing here saves
            // it.
            return new BankAccount
            {
                Name = "Worst bank account possible",
                HasInternetbanking = false,
                BankAccountType = BankAccountType.Current,
                AccountInfoFees = new AccountInfoFees
                {
                    AtmBalanceInquiryFee = worstValues.AtmBalanceInquiryFee,
                    OtherBanksAtmBalanceInquiryFee = worstValues.OtherBanksAtmBalanceInquiryFee,
                    ElectronicalAccountStatementFee = worstValues.ElectronicalAccountStatementFee,
                    PostAccountStatementFee = worstValues.PostAccountStatementFee,
                    InformativeSmsFee = worstValues.InformativeSmsFee,
                },
                AccountManagementFees = new AccountManagementFees
                {
                    AccountCreationFee = worstValues.AccountCreationFee,
                    AccountManagementFee = worstValues.AccountManagementFee,
                },
                AccountPaymentFees = new AccountPaymentFees
                {
                    EstablishmentOfStandingOrderInternetFee = worstValues.EstablishmentOfStandingOrderInternetFee,
                    EstablishmentOfStandingOrderOfficeFee = worstValues.EstablishmentOfStandingOrderOfficeFee,
                    OutgoingPaymentInternetFee = worstValues.OutgoingPaymentInternetFee,
                    OutgoingPaymentOfficeFee = worstValues.OutgoingPaymentOfficeFee,
                    ExecutionOfStandingOrderInternetFee = worstValues.ExecutionOfStandingOrderInternetFee,
                    ExecutionOfStandingOrderOfficeFee = worstValues.ExecutionOfStandingOrderOfficeFee,
                },
                AccountWithdrawalFees = new AccountWithdrawalFees
                {
                    AtmWithdrawalFee = worstValues.AtmWithdrawalFee,
                    AtmWithdrawalAbroadFee = worstValues.AtmWithdrawalAbroadFee,
                    WithdrawalFromOtherBanksAtmAbroadFee = worstValues.WithdrawalFromOtherBanksAtmAbroadFee,
                    WithdrawalFromOtherBanksAtmFee = worstValues.WithdrawalFromOtherBanksAtmFee,
                    OfficeWithdrawalFee = worstValues.OfficeWithdrawalFee,
                }
            };
        }
    }
}
