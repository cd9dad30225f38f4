/*
 * Pairs the method that produced a ranking with its list of evaluations; both are fixed at
 * construction, though the list itself stays mutable.
 */
namespace DecisionMakingSystem.DesicionMakingMethods.Result;

public class DecisionMethodResult<TVariantEvaluation>
{
    public DecisionMethodType DecisionMethod { get; }
    public List<TVariantEvaluation> VariantEvaluations { get; }

    public DecisionMethodResult(DecisionMethodType decisionMethod, List<TVariantEvaluation> variantEvaluations)
    {
        DecisionMethod = decisionMethod;
        VariantEvaluations = variantEvaluations;
    }
}
