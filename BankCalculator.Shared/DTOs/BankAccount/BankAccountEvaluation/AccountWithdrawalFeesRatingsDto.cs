/*
 * Ratings mirroring the five withdrawal fees of AccountWithdrawalFeesDto by name; each starts at
 * DefaultRating, 1.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class AccountWithdrawalFeesRatingsDto
    {
        /// <summary>
        /// Own versus other banks' ATMs, each at home and abroad, give four ATM ratings.
        /// </summary>
        public int AtmWithdrawalFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int AtmWithdrawalAbroadFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int WithdrawalFromOtherBanksAtmFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int WithdrawalFromOtherBanksAtmAbroadFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int OfficeWithdrawalFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
    }
}
