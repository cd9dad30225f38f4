/*
 * Lists the kinds of bank account: current, student, or unknown.
 */
namespace BankCalculator.API.Domain
{
    public enum BankAccountType
    {
        Current,
        Student,
        Unknown
    }
}
