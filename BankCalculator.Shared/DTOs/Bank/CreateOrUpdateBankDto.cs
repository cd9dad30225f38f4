/*
 * Bank input with the same fields as BankDto except Id, so this shape alone cannot name which bank
 * to update.
 */
namespace BankCalculator.Shared.DTOs.Bank
{
    public class CreateOrUpdateBankDto
    {
        public string? Name { get; set; }
        public int NumberOfClientsInThousands { get; set; }
        public double NetProfitInBillions { get; set; }
        public int OperatingSince { get; set; }
        public int NumberOfAtms { get; set; }
        public double BalanceSheetInBillions { get; set; }
    }
}
