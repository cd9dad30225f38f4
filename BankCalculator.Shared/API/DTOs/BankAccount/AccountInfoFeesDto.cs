namespace BankCalculator.API.DTOs.BankAccount
{
    /// <summary>
    /// Null means the fee is unknown or not given, which is not the same as a fee of 0.
    /// </summary>
    public class AccountInfoFeesDto
    {
        public double? AtmBalanceInquiryFee { get; set; } //Poplatok za zistenie zostatku na ucte na ATM vo vlastnej sprave
        public double? OtherBanksAtmBalanceInquiryFee { get; set; } //Poplatok za zistenie zostatku na ucte na ATM v cudzej sprave
        public double? InformativeSmsFee { get; set; } //Informativna SMS
        public double? ElectronicalAccountStatementFee { get; set; } //Elektronicky vypis z uctu
        public double? PostAccountStatementFee { get; set; } //Papierovy vypis z uctu zasielany postou
    }
}
