/*
 * Account input for create and update, with the same four optional fee groups as the detail view.
 */
using BankCalculator.API.DTOs.BankAccount;

namespace BankCalculator.Shared.DTOs.BankAccount
{
    public class CreateOrUpdateBankAccountDto
    {
        public string? Name { get; set; }
        public double InterestRate { get; set; }
        /// <summary>
        /// Named AccountType here but BankAccountType in the account read DTOs.
        /// </summary>
        public string? AccountType { get; set; }
        public bool HasInternetbanking { get; set; }
        /// <summary>
        /// The bank is referenced by its integer Id, not a nested BankDto.
        /// </summary>
        public int BankId { get; set; }
        public AccountInfoFeesDto? AccountInfoFees { get; set; }
        public AccountManagementFeesDto? AccountManagementFees { get; set; }
        public AccountPaymentFeesDto? AccountPaymentFees { get; set; }
        public AccountWithdrawalFeesDto? AccountWithdrawalFees { get; set; }
    }
}
