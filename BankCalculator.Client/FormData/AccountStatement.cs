/*
 * Ways account statements can be delivered: none, electronically or by post.
 */
namespace BankCalculator.Client.FormData
{
	public enum AccountStatement
	{
		No,
		Electronical, 
		Post
	}
}
