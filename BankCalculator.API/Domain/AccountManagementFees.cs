namespace BankCalculator.API.Domain
{
    /// <summary>
    /// Opening and management fees of one account, stored one-to-one with it.
    /// </summary>
    public class AccountManagementFees
    {
        public int Id { get; set; }

        /// <summary>
        /// Poplatek za otevření.
        /// </summary>
        public double? AccountCreationFee { get; set; }

        /// <summary>
        /// Poplatek za vedení.
        /// </summary>
        public double? AccountManagementFee { get; set; }

        public int BankAccountId { get; set; }
        public BankAccount? BankAccount { get; set; }
    }
}
