namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    /// <summary>
    /// RequiredBankAccountType defaults to All because All is the first enum member, with value 0.
    /// </summary>
    public class BankAccountRequirementsDto
    {
        /// <summary>
        /// Typ účtu v banke.
        /// </summary>
        public AcceptableBankAccountType RequiredBankAccountType { get; set; }

        /// <summary>
        /// Hodnotenia kritérii v rozdelení podľa bankového účtu.
        /// </summary>
        public BankAccountCriteriaRatingsDto? CriteriaRatings { get; set; }

    }
}
