/*
 * Shared base for the decision methods. It holds the rounding precision and turns scored variants
 * into dense ranks, so the TOPSIS, weighted sum and order methods all rank the same way.
 */
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods.Base;

public abstract class DecisionMethodBase<TVariantIdentifier>
{
    protected const int _floatingPointDigits = 5;

    protected static List<RankedVariant<TVariantIdentifier>> RankifyVariantValues(List<VariantValue<TVariantIdentifier>> variantValues, bool descending = true)
    {
        var rankedVariants = new List<RankedVariant<TVariantIdentifier>>();

        if (variantValues == null)
            return rankedVariants;

        // Sorts the caller's list in place in ascending order, then reverses it when descending.
        // Equal values share one rank and the next distinct value gets the next integer, so 0.8,
        // 0.8, 0.5 gives ranks 1, 1, 2.
        variantValues.Sort((p, q) => p.Value.CompareTo(q.Value));

        if (descending)
            variantValues.Reverse();

        int currentRank = 0;
        double prevValue = double.MinValue;

        foreach (var variantValue in variantValues)
        {
            if (prevValue != variantValue.Value)
                currentRank++;

            rankedVariants.Add(new RankedVariant<TVariantIdentifier>(variantValue.Variant, variantValue.Value, currentRank));

            prevValue = variantValue.Value;
        }

        return rankedVariants;
    }
}
