/*
 * Description and optional charge of one account fee, fixed after construction; the currency is Kč
 * unless the three-argument constructor supplies another.
 */
namespace BankCalculator.Client.FormData.Data
{
    class BankAccountFeeInfo
    {
        public string Description { get; }

        public double? Charge { get; }

        public string Currency { get; } = "Kč";

        public BankAccountFeeInfo(string description, double? charge)
        {
            Description = description;
            Charge = charge;
        }

        public BankAccountFeeInfo(string description, double? charge, string currency) : this(description, charge)
        {
            Currency = currency;
        }
	}
}
