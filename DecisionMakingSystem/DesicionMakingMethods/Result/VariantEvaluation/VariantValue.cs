/*
 * A variant paired with a mutable score; the order method adds per-criterion positions into Value
 * in place, and the variant is not null-checked.
 */
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
public class VariantValue<TVariantIdentifier>
{
    public Variant<TVariantIdentifier> Variant { get; }
    public double Value { get; set; }

    public VariantValue(Variant<TVariantIdentifier> variant, double value = 0)
    {
        Variant = variant;
        Value = value;
    }
}
