namespace BankCalculator.API.Domain
{
    /// <summary>
    /// Payment and standing order fees of one account, one row per account. Every fee is nullable,
    /// so a missing value stays distinct from a zero fee.
    /// </summary>
    public class AccountPaymentFees
    {
        public int Id { get; set; }
        
        /// <summary>
        /// Poplatek za platby na účet přes internet.
        /// </summary>
        public double? OutgoingPaymentInternetFee { get; set; }

        /// <summary>
        /// Poplatek za odchozí platbu z účtu na pobočce.
        /// </summary>
        public double? OutgoingPaymentOfficeFee { get; set; }
        
        /// <summary>
        /// Poplatek za zřízení trvalého příkazu k úhradě přes internet.
        /// </summary>
        public double? EstablishmentOfStandingOrderInternetFee { get; set; }

        /// <summary>
        /// Poplatek za provedení úhrady trvalého příkazu k úhradě přes internet.
        /// </summary>
        public double? ExecutionOfStandingOrderInternetFee { get; set; }
        
        /// <summary>
        /// Poplatek za zřízení trvalého příkazu k úhradě na pobočce.
        /// </summary>
        public double? EstablishmentOfStandingOrderOfficeFee { get; set; }
        
        /// <summary>
        /// Poplatek za provedení úhrady trvalého příkazu k úhradě na pobočce.
        /// </summary>
        public double? ExecutionOfStandingOrderOfficeFee { get; set; }

        /// <summary>
        /// Required foreign key to the owning account.
        /// </summary>
        public int BankAccountId { get; set; }
        public BankAccount? BankAccount { get; set; }
    }
}
