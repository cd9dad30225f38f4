namespace BankCalculator.API.Domain
{
    /// <summary>
    /// Information fees of one account, in a one-to-one relation with it. A null fee means the
    /// value is not stored for that account.
    /// </summary>
    public class AccountInfoFees
    {
        public int Id { get; set; }

        /// <summary>
        /// Poplatek za ztostupnění informace o zůstatku na účtu na bankomatu banky.
        /// </summary>
        public double? AtmBalanceInquiryFee { get; set; }

        /// <summary>
        /// Poplatek za ztostupnění informace o zůstatku na účtu na bankomatu jiné banky.
        /// </summary>
        public double? OtherBanksAtmBalanceInquiryFee { get; set; }

        /// <summary>
        /// Informativní SMS za každý výběr z bankomatu v ČR nebo SMS o zůstatku na účtu.
        /// </summary>
        public double? InformativeSmsFee { get; set; }
        
        /// <summary>
        /// Výpis pohybů za uplynulý měsíc zaslaný do e-mailové schránky.
        /// </summary>
        public double? ElectronicalAccountStatementFee { get; set; }
        
        /// <summary>
        /// Výpis pohybů za uplynulý měsíc zaslaný poštou.
        /// </summary>
        public double? PostAccountStatementFee { get; set; }

        /// <summary>
        /// Foreign key to the owning account; the context requires it and allows one fee row per
        /// account.
        /// </summary>
        public int BankAccountId { get; set; }
        public BankAccount? BankAccount { get; set; }
    }
}
