/*
 * Withdrawal frequency levels, ordered from most frequent to least frequent.
 */
namespace BankCalculator.Client.FormData
{
	public enum WithdrawalFrequency
	{
		VeryOften,
		Often,
		Sometimes,
		Rarely,
	}
}
