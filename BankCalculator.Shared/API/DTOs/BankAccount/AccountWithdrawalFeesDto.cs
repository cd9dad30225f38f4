namespace BankCalculator.API.DTOs.BankAccount
{
    /// <summary>
    /// Withdrawal fees may be null independently of each other.
    /// </summary>
    public class AccountWithdrawalFeesDto
    {
        public double? AtmWithdrawalFee { get; set; } //Vyber z ATM vo vlastnej sprave v Slovenskej republike
        public double? AtmWithdrawalAbroadFee { get; set; } //Vyber z ATM v cudzine
        public double? WithdrawalFromOtherBanksAtmFee { get; set; } //Vyber z ATM v cudzej sprave
        public double? WithdrawalFromOtherBanksAtmAbroadFee { get; set; } //Vyber z ATM v cudzej sprave v cudzine
        public double? OfficeWithdrawalFee { get; set; } //Vyber v pobocke banky
    }
}
