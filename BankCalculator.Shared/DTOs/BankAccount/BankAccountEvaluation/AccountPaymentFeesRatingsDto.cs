/*
 * Ratings mirroring the six fees of AccountPaymentFeesDto by name, split between internet and
 * office channels; each starts at DefaultRating, 1.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class AccountPaymentFeesRatingsDto
    {
        public int OutgoingPaymentInternetFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int OutgoingPaymentOfficeFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        /// <summary>
        /// Standing orders are rated twice per channel, once for establishment and once for
        /// execution.
        /// </summary>
        public int EstablishmentOfStandingOrderInternetFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int ExecutionOfStandingOrderInternetFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int EstablishmentOfStandingOrderOfficeFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
        public int ExecutionOfStandingOrderOfficeFee { get; set; } = BankAccountCriteriaRatingsDto.DefaultRating;
    }
}
