namespace BankCalculator.API.Domain
{
    /// <summary>
    /// Cash withdrawal fees of one account, split by own versus other banks' ATMs, home versus
    /// abroad, and branch. Null means no value is stored.
    /// </summary>
    public class AccountWithdrawalFees
    {
        public int Id { get; set; }
        
        /// <summary>
        /// Poplatek za výběr z bankomatu banky v ČR.
        /// </summary>
        public double? AtmWithdrawalFee { get; set; }
        
        /// <summary>
        /// Poplatek za výběr z bankomatu banky mimo ČR.
        /// </summary>
        public double? AtmWithdrawalAbroadFee { get; set; }
        
        /// <summary>
        /// Poplatek za výběr z bankomatu jiné banky v ČR.
        /// </summary>
        public double? WithdrawalFromOtherBanksAtmFee { get; set; }
        
        /// <summary>
        /// Poplatek za výběr z bankomatu jiné banky mimo ČR.
        /// </summary>
        public double? WithdrawalFromOtherBanksAtmAbroadFee { get; set; }
        
        /// <summary>
        /// Poplatek za výběr hotovosti na pobočce.
        /// </summary>
        public double? OfficeWithdrawalFee { get; set; }

        /// <summary>
        /// Required foreign key to the owning account.
        /// </summary>
        public int BankAccountId { get; set; }
        public BankAccount? BankAccount { get; set; }
    }
}
