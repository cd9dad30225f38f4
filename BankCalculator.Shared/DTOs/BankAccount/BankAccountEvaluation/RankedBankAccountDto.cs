/*
 * Pairs one account summary with its integer Rank from an evaluation.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public class RankedBankAccountDto
    {
        public int Rank { get; set; }
        public BankAccountDto? BankAccount { get; set; }
    }
}
