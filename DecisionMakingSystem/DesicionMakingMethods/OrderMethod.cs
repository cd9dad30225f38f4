/*
 * Scores each variant by summing its position on every criterion. Position 1 is the best value,
 * and tied values share the average of their positions. Each criterion's positions are computed
 * over all variants and added into one VariantValue per variant, found by identifier. Variants are
 * then ranked by ascending sum, so the lowest total wins. A null matrix yields an empty result
 * instead of an exception.
 */
using DecisionMakingSystem.DesicionMakingMethods.Base;
using DecisionMakingSystem.DesicionMakingMethods.Interfaces;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods;

public class OrderMethod<TVariantIdentifier> : DecisionMethodBase<TVariantIdentifier>, IDecisionMethod<TVariantIdentifier>
{
    public DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix)
    {
        if (variantMatrix == null)
            return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.OrderMethod, new List<RankedVariant<TVariantIdentifier>>());

        var variantOrders = new List<VariantValue<TVariantIdentifier>>();

        foreach (var variant in variantMatrix.Variants)
            variantOrders.Add(new VariantValue<TVariantIdentifier>(variant, 0));

        foreach (var criterion in variantMatrix.Criteria)
        {
            var criterionOrders = GetOrdersOfCriterionValues(criterion, variantMatrix.Variants.ToList());

            foreach (var variantOrder in criterionOrders)
            {
                // VariantValue.Value is settable, so this adds the criterion position into the
                // existing entry in place.
                variantOrders.Find(v => v.Variant.Identifier.Equals(variantOrder.Variant.Identifier)).Value += variantOrder.Value;
            }
        }

        // Passing false sorts ascending, because a smaller total of positions means a better
        // variant.
        var rankedVariants = RankifyVariantValues(variantOrders, false);

        return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.OrderMethod, rankedVariants);
    }

    private static List<VariantValue<TVariantIdentifier>> GetOrdersOfCriterionValues(Criterion criterion, List<Variant<TVariantIdentifier>> variants)
    {
        var criterionOrders = new List<VariantValue<TVariantIdentifier>>();

        var variantRankingCandidates = new List<VariantValue<TVariantIdentifier>>();

        foreach (var variant in variants)
        {
            variantRankingCandidates.Add(new VariantValue<TVariantIdentifier>(variant, variant.GetCriterionValue(criterion)));
        }

        variantRankingCandidates = criterion.CriterionType == CriterionType.Maximizing
            ? variantRankingCandidates.OrderByDescending(c => c.Value).ToList()
            : variantRankingCandidates.OrderBy(c => c.Value).ToList();

        // Because the list is sorted, equal values are adjacent, and the inner loop sums their
        // 1-based positions. Example, maximizing 9, 7, 7, 3: at i = 1 the order is (2 + 3) / 2 =
        // 2.5, so the result is 1, 2.5, 2.5, 4.
        for (int i = 0; i < variantRankingCandidates.Count; i++)
        {
            double criterionOrder = i + 1;
            int numberOfDuplicateCriterionValues = 1;

            for (int j = i + 1; j < variantRankingCandidates.Count; j++)
            {
                if (variantRankingCandidates[i].Value == variantRankingCandidates[j].Value)
                {
                    criterionOrder += j + 1;
                    numberOfDuplicateCriterionValues++;
                }
            }

            criterionOrder /= numberOfDuplicateCriterionValues;

            criterionOrders.Add(new VariantValue<TVariantIdentifier>(variantRankingCandidates[i].Variant, criterionOrder));

            for (int j = 1; j < numberOfDuplicateCriterionValues; j++)
            {
                criterionOrders.Add(new VariantValue<TVariantIdentifier>(variantRankingCandidates[i + j].Variant, criterionOrder));
            }

            // Skips the tied entries already written; together with the loop's i++, this lands on
            // the next distinct value.
            i += numberOfDuplicateCriterionValues - 1;
        }

        return criterionOrders;
    }
}
