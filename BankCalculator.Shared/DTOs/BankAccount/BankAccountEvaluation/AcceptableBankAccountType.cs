/*
 * Required account type options; All is value zero, so it is the default.
 */
namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    public enum AcceptableBankAccountType
    {
        All,
        Current,
        Student
    }
}
