/*
 * Tags each DecisionMethodResult with the method that produced it.
 */
namespace DecisionMakingSystem.DesicionMakingMethods.Result;

public enum DecisionMethodType
{
    BasicVariantMethod,
    LexicographicMethod,
    OrderMethod,
    TopsisMethod,
    WeightedSumMethod
}
