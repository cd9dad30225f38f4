/*
 * Wraps the ranked accounts; the constructor starts the list empty, so a newly built result never
 * has a null list.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class BankAccountsEvaluationResultDto
    {
        public List<RankedBankAccountDto> RankedBankAccounts { get; set; }

        public BankAccountsEvaluationResultDto()
        {
            RankedBankAccounts = new List<RankedBankAccountDto>();
        }
    }
}
