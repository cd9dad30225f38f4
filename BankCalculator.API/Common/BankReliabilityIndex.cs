/*
 * Pairs a Bank with a double-valued reliability index.
 */
using BankCalculator.API.Domain;

namespace BankCalculator.API.Common
{
    public class BankReliabilityIndex
    {
        public Bank Bank { get; set; }
        public double ReliabilityIndex { get; set; }

    }
}
