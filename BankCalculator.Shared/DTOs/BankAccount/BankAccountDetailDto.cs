/*
 * Full view of one account, nesting its bank as a BankDto and its fees in four optional groups of
 * nullable amounts.
 */
using BankCalculator.API.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.Bank;

namespace BankCalculator.Shared.DTOs.BankAccount
{
    public class BankAccountDetailDto
    {
        public int Id { get; set; }
        /// <summary>
        /// A whole bank object here, whereas BankAccountDto carries the bank as a single string.
        /// </summary>
        public BankDto? Bank { get; set; }
        public string? Name { get; set; }
        public string? BankAccountType { get; set; }
        public double InterestRate { get; set; }
        public bool HasInternetbanking { get; set; }
        public AccountInfoFeesDto? AccountInfoFees { get; set; }
        public AccountManagementFeesDto? AccountManagementFees { get; set; }
        public AccountPaymentFeesDto? AccountPaymentFees { get; set; }
        public AccountWithdrawalFeesDto? AccountWithdrawalFees { get; set; }
    }
}
