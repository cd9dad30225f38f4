/*
 * Compact account row: the bank is a plain string, and no fee groups are included.
 */
namespace BankCalculator.Shared.DTOs.BankAccount
{
    public class BankAccountDto
    {
        public int Id { get; set; }
        public string? Bank { get; set; }
        public string? Name { get; set; }
        public string? BankAccountType { get; set; }
        public bool HasInternetbanking { get; set; }
        public double InterestRate { get; set; }
    }
}
