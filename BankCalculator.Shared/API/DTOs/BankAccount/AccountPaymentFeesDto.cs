namespace BankCalculator.API.DTOs.BankAccount
{
    /// <summary>
    /// Every payment fee is nullable, so code that compares accounts must decide how a null fee
    /// counts.
    /// </summary>
    public class AccountPaymentFeesDto
    {
        public double? OutgoingPaymentInternetFee { get; set; } //Vyslanie platby cezn internet
        public double? OutgoingPaymentOfficeFee { get; set; } //Vyslanie platby v pobocke banky
        public double? EstablishmentOfStandingOrderInternetFee { get; set; } //Zaloyenie trvaleho prikazu cez internet
        public double? ExecutionOfStandingOrderInternetFee { get; set; } //Vykonanie trvaleho prikazu cez internet
        public double? EstablishmentOfStandingOrderOfficeFee { get; set; } //Zaloyenie trvaleho prikazu v pobocke banky
        public double? ExecutionOfStandingOrderOfficeFee { get; set; } //Vykonanie trvaleho prikazu v pobocke banky
    }
}
