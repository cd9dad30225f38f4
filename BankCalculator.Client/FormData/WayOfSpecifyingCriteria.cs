/*
 * Whether criteria are entered manually or set automatically, visible only inside this assembly.
 */
namespace BankCalculator.Client.FormData
{
	internal enum WayOfSpecifyingCriteria
	{
		Manually,
		Automatically,
	}
}
