/*
 * Bank account entity with its type, interest rate, owning bank and four optional one-to-one fee
 * groups; equality depends on Id alone.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BankCalculator.API.Domain
{
    public class BankAccount
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        
        /// <summary>
        /// Newtonsoft writes the enum as its member name and reads names from JSON such as the seed
        /// file.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public BankAccountType BankAccountType { get; set; }
        public double InterestRate { get; set; }
        public bool HasInternetbanking { get; set; }

        // bank account management fees
        public AccountManagementFees? AccountManagementFees { get; set; }

        // bank account withdrawal fees
        public AccountWithdrawalFees? AccountWithdrawalFees { get; set; }

        // bank account information fees
        public AccountInfoFees? AccountInfoFees { get; set; }
        
        // bank account payment fees
        public AccountPaymentFees? AccountPaymentFees { get; set; }

        public int BankId { get; set; }
        public Bank? Bank { get; set; }

        /// <summary>
        /// Any two BankAccount objects with the same Id are equal, so two unsaved accounts with the
        /// default Id 0 compare equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is not BankAccount account)
            {
                return false;
            }

            return account.Id == Id;
        }
    }
}
