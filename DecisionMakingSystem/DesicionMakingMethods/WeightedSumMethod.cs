/*
 * Scores each variant by a weighted sum of per-criterion values rescaled between the matrix's
 * bazal and ideal variants. It rounds each sum to five digits and ranks the variants descending,
 * so the highest sum gets rank 1. Unlike the TOPSIS and order methods, a null matrix throws.
 */
using DecisionMakingSystem.DesicionMakingMethods.Base;
using DecisionMakingSystem.DesicionMakingMethods.Interfaces;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DecisionMakingSystem.DesicionMakingMethods;

public class WeightedSumMethod<TVariantIdentifier> : DecisionMethodBase<TVariantIdentifier>, IDecisionMethod<TVariantIdentifier>
{
    public DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix)
    {
        if (variantMatrix == null)
            throw new ArgumentNullException(nameof(variantMatrix));

        var evaluations = new List<VariantValue<TVariantIdentifier>>();
        // Taken once before the loop and reused for every variant and criterion.
        var idealVariant = variantMatrix.GetIdealVariant();
        var bazalVariant = variantMatrix.GetBazalVariant();

        foreach (var variant in variantMatrix.Variants)
        {
            double u = 0;

            foreach (var criterion in variantMatrix.Criteria)
            {
                double distanceFromBazal = variant.GetCriterionValue(criterion) - bazalVariant.GetCriterionValue(criterion);
                double idealDistanceFromBazal = idealVariant.GetCriterionValue(criterion) - bazalVariant.GetCriterionValue(criterion);
                // Example: bazal 2, ideal 10, value 6 gives r = 0.5. If the ideal equals the
                // bazal, this divides by zero; callers remove such criteria first.
                double r = distanceFromBazal / idealDistanceFromBazal;

                // Each rescaled value counts in proportion to its criterion's weight; with weights
                // 0.6 and 0.4 and r values 0.5 and 1, u = 0.3 + 0.4 = 0.7.
                u += r * criterion.Weight;
            }

            // Rounding lets near-equal sums tie and share a rank.
            evaluations.Add(new VariantValue<TVariantIdentifier>(variant, Math.Round(u, _floatingPointDigits)));
        }

        var result = RankifyVariantValues(evaluations, true);

        return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.WeightedSumMethod, result);
    }
}
