/*
 * Selectable multi-criteria ranking methods; the first, LexicographicMethod, is the default value
 * zero.
 */
namespace BankCalculator.Shared.Settings
{
    public enum DecisionMethod
    {
        LexicographicMethod,
        OrderMethod,
        TopsisMethod,
        WeightedSumMethod
    }
}
