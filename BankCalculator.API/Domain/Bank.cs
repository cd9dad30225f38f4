/*
 * Bank entity with headline figures; BankAccounts is the inverse side of BankAccount.Bank, wired
 * in AppDbContext.
 */
using System.Collections;

namespace BankCalculator.API.Domain
{
    public class Bank
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public double NumberOfClientsInThousands { get; set; }
        public double NetProfitInBillions { get; set; }
        public int OperatingSince { get; set; }
        public int NumberOfAtms { get; set; } 
        public double BalanceSheetInBillions { get; set; }

        public ICollection<BankAccount>? BankAccounts { get; set; }
    }
}
