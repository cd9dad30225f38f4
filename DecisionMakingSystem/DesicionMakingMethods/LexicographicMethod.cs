/*
 * Ranks variants in rounds. Each round filters the remaining variants criterion by criterion,
 * heaviest weight first, keeping only the best on each, and gives the survivors that round's rank.
 * The survivors are then removed from the matrix passed in and the next round starts, so the
 * caller's matrix ends empty. Evaluations are always 0; only Rank carries the result.
 */
using DecisionMakingSystem.DesicionMakingMethods.Base;
using DecisionMakingSystem.DesicionMakingMethods.Interfaces;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods;

public class LexicographicMethod<TVariantIdentifier> : DecisionMethodBase<TVariantIdentifier>, IDecisionMethod<TVariantIdentifier>
{
    public DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix)
    {
        if (variantMatrix == null)
            throw new ArgumentNullException(nameof(variantMatrix));

        int rank = 1;
        var rankedVariants = new List<RankedVariant<TVariantIdentifier>>();
        // Variants equal on every criterion survive together and share a rank. Example with
        // weights 0.5 and 0.3: A and B tie on the first criterion and B wins the second, so B gets
        // rank 1 and A gets rank 2 in the next round.
        while (variantMatrix.VariantsCount != 0)
        {
            var acceptableVariants = GetAcceptableVariants(variantMatrix);

            foreach (var variant in acceptableVariants)
            {
                rankedVariants.Add(new RankedVariant<TVariantIdentifier>(variant, 0, rank));
            }

            variantMatrix.RemoveVariants(acceptableVariants);
            rank++;
        }

        return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.LexicographicMethod, rankedVariants);
    }

    private static List<Variant<TVariantIdentifier>> GetAcceptableVariants(VariantMatrix<TVariantIdentifier> variantMatrix)
    {
        var orderedCriteria = variantMatrix.Criteria.OrderByDescending(criterion => criterion.Weight).ToList();
        var acceptableVariants = variantMatrix.Variants.ToList();

        foreach (var criterion in orderedCriteria)
        {
            acceptableVariants = GetBestVariantsByCriterion(criterion, acceptableVariants);

            // Stops early once one variant is left, since later criteria cannot change a single
            // survivor.
            if (acceptableVariants.Count == 1)
                break;
        }

        return acceptableVariants;
    }

    private static List<Variant<TVariantIdentifier>> GetBestVariantsByCriterion(Criterion criterion, List<Variant<TVariantIdentifier>> variants)
    {
        var bestVariants = new List<Variant<TVariantIdentifier>>();

        foreach (var variant in variants)
        {
            if (bestVariants.Count == 0)
                bestVariants.Add(variant);
            else
            {
                // Compares only against the first kept variant. All kept variants share its value,
                // because a strictly better value clears the list and an equal one, by exact
                // double equality, is appended.
                double bestCriterionValue = bestVariants.First().GetCriterionValue(criterion);
                double currentCriterionValue = variant.GetCriterionValue(criterion);

                if ((criterion.CriterionType == CriterionType.Maximizing && currentCriterionValue > bestCriterionValue) || (criterion.CriterionType == CriterionType.Minimizing && currentCriterionValue < bestCriterionValue))
                {
                    bestVariants.Clear();
                    bestVariants.Add(variant);
                }
                else if (currentCriterionValue == bestCriterionValue)
                {
                    bestVariants.Add(variant);
                }
            }
        }

        return bestVariants;
    }
}
