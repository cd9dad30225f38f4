namespace BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation
{
    /// <summary>
    /// Root of the user's criterion ratings. Every leaf is an int starting at DefaultRating, and no
    /// range is enforced on it.
    /// </summary>
    public class BankAccountCriteriaRatingsDto
    {
        /// <summary>
        /// Being internal, this value is visible only inside the Shared assembly, which is where
        /// all the rating DTOs get their defaults.
        /// </summary>
        internal const int DefaultRating = 1;

        /// <summary>
        /// Hodnotenia poplatkov súvisiacich s informačnými službami.
        /// </summary>
        public AccountInfoFeesRatingsDto AccountInfoFees { get; set; }

        /// <summary>
        /// Hodnotenia poplatkov súvisiacich s údržbou účtu.
        /// </summary>
        public AccountManagementFeesRatingsDto AccountManagementFees { get; set; }

        /// <summary>
        /// Hodnotenia poplatkov súvisiacich s platobnými operáciami.
        /// </summary>
        public AccountPaymentFeesRatingsDto AccountPaymentFees { get; set; }

        /// <summary>
        /// Hodnotenia poplatkov súvisiacich s výberom peňazí.
        /// </summary>
        public AccountWithdrawalFeesRatingsDto AccountWithdrawalFees { get; set; }

        /// <summary>
        /// Hodnotenie úrokovej sadzby účtu.
        /// </summary>
        public int InterestRate { get; set; } = DefaultRating;

        /// <summary>
        /// Hodnotenie dostupnosti bankovníctva cez internet.
        /// </summary>
        public int Internetbanking { get; set; } = DefaultRating;

        /// <summary>
        /// Hodnotenie zloženia banky z finančného hľadiska.
        /// </summary>
        public int BankReliabilityIndex { get; set; } = DefaultRating;

        /// <summary>
        /// The constructor creates every group, so a new instance never has null groups. The groups
        /// all have public setters, though, so a deserializer or a caller can still replace one
        /// with null.
        /// </summary>
        public BankAccountCriteriaRatingsDto()
        {
            AccountInfoFees = new AccountInfoFeesRatingsDto();
            AccountManagementFees = new AccountManagementFeesRatingsDto();
            AccountPaymentFees = new AccountPaymentFeesRatingsDto();
            AccountWithdrawalFees = new AccountWithdrawalFeesRatingsDto();
        }
    }
}
