namespace DecisionMakingSystem.DesicionMakingMethods.Result;

public enum DecisionMethodType
{
    /// <summary>
    /// No method in these files produces this value.
    /// </summary>
    BasicVariantMethod,
    LexicographicMethod,
    OrderMethod,
    TopsisMethod,
    WeightedSumMethod
}
