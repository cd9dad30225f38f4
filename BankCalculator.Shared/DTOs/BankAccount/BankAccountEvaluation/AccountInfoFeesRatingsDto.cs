/*
 * Holds one integer rating per fee of AccountInfoFeesDto, with matching property names; every
 * rating starts at BankAccountCriteriaRatingsDto.DefaultRating, which is 1, so an unset rating
 * reads 1, not 0.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class AccountInfoFeesRatingsDto
    {
        public int AtmBalanceInquiryFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int OtherBanksAtmBalanceInquiryFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int InformativeSmsFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int ElectronicalAccountStatementFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int PostAccountStatementFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
    }
}
