namespace BankCalculator.Client.FormData
{
	/// <summary>
	/// Criteria the user sets by hand in the calculator form, as ICriteriaService takes them.
	/// </summary>
	public class ManuallySpecifiedCriteria
	{
	}
}
