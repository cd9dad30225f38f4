/*
 * Pairs a bank account with its integer position in a ranking.
 */
using BankCalculator.API.Domain;

namespace BankCalculator.API.Common
{
    public class RankedBankAccount
	{
        public int Rank { get; set; }
        public BankAccount BankAccount { get; set; }
    }
}
