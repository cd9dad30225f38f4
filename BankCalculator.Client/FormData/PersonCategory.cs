/*
 * Customer groups a person can belong to: student, economically active or senior.
 */
namespace BankCalculator.Client.FormData
{
	public enum PersonCategory
	{
		Student,
		EconomicallyActive,
		Senior
	}
}
