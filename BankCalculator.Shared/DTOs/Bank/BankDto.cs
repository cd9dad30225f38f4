/*
 * Carries a stored bank's Id and name with its numeric profile figures; no unit conversion happens
 * in this class.
 */
namespace BankCalculator.Shared.DTOs.Bank
{
    public class BankDto
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int NumberOfClientsInThousands { get; set; }
        public double NetProfitInBillions { get; set; }
        public int OperatingSince { get; set; }
        public int NumberOfAtms { get; set; }
        public double BalanceSheetInBillions { get; set; }
    }
}
