namespace BankCalculator.API.DTOs.BankAccount
{
    /// <summary>
    /// Null and 0 are different: null means no value was supplied.
    /// </summary>
    public class AccountManagementFeesDto
    {
        public double? AccountCreationFee { get; set; } //Poplatok za zalozenie uctu
        public double? AccountManagementFee { get; set; } //Mesacny poplatok za sledovanie uctu
    }
}
