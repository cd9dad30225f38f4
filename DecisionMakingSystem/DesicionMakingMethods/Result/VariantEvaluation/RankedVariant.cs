/*
 * One ranked result: the variant, which must not be null, its method's score and its rank. The
 * constructor takes the score before the rank, and the lexicographic method always stores 0 as the
 * score.
 */
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;

public class RankedVariant<TVariantIdentifier>
{
    public Variant<TVariantIdentifier> Variant { get; }
    public int Rank { get; }
    public double Evaluation { get; }

    public RankedVariant(Variant<TVariantIdentifier> variant, double evaluation, int rank)
    {
        Variant = variant ?? throw new ArgumentNullException(nameof(variant));
        Evaluation = evaluation;
        Rank = rank;
    }
}
