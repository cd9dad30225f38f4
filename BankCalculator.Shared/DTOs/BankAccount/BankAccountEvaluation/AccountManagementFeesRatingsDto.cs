/*
 * Ratings for the two account management fees, each starting at DefaultRating, 1, rather than
 * zero.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class AccountManagementFeesRatingsDto
    {
        public int AccountCreationFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int AccountManagementFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
    }
}
