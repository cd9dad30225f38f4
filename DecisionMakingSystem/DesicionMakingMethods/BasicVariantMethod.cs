/*
 * Scores each variant of a matrix against an ideal variant, which holds the best value for each
 * criterion, and then ranks the variants. For each criterion, the variant's value becomes a ratio
 * to the ideal value, is multiplied by the criterion's weight, and is added to a running sum. The
 * rounded sums go to RankifyVariantValues from the base class, and the ranked list is wrapped in a
 * result tagged BasicVariantMethod.
 */
using DecisionMakingSystem.DesicionMakingMethods.Base;
using DecisionMakingSystem.DesicionMakingMethods.Interfaces;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods
{
    /// <summary>
    /// Class representing Basic variant method.
    /// </summary>
    public class BasicVariantMethod<TVariantIdentifier> : DecisionMethodBase<TVariantIdentifier>, IDecisionMethod<TVariantIdentifier>
    {

        /// <summary>
        /// Method processes variant matrix with Basic variant method.
        /// </summary>
        /// <param name="variantMatrix">Variant matrix which has to be processed.</param>
        /// <returns>Method returns list of ranked variants.</returns>
        public DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix)
        {
            // A null matrix gives a result with an empty list rather than an exception.
            if (variantMatrix == null)
            {
                return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.BasicVariantMethod, new List<RankedVariant<TVariantIdentifier>>());
            }

            var variantValues = new List<VariantValue<TVariantIdentifier>>();
            // Built once before the loop. It holds the largest value for each maximizing criterion
            // and the smallest for each minimizing one, and values are later looked up by
            // criterion name.
            var idealVariant = variantMatrix.GetIdealVariant();
            foreach (var variant in variantMatrix.Variants)
            {
                double summation = 0;
                foreach(var criterion in variantMatrix.Criteria)
                {
                    double currentVariantCriterionValue = 0;
                    double idealVariantCriterionValue = 0;

                    if (criterion.CriterionType == CriterionType.Maximizing)
                    {
                        currentVariantCriterionValue = variant.GetCriterionValue(criterion);
                        idealVariantCriterionValue = idealVariant.GetCriterionValue(criterion);
                    }
                    else
                    {
                        // Swapping the operands makes the ratio ideal over actual, so for positive
                        // values a minimizing criterion also scores at most 1. For example, an
                        // ideal price of 50 against a price of 100 gives 0.5.
                        currentVariantCriterionValue = idealVariant.GetCriterionValue(criterion);
                        idealVariantCriterionValue = variant.GetCriterionValue(criterion);
                    }

                    // A value equal to the ideal counts as 1, also where the ideal is zero.
                    var calculatedCriterionValue = currentVariantCriterionValue == idealVariantCriterionValue ? 1 : Math.Round(currentVariantCriterionValue / idealVariantCriterionValue, _floatingPointDigits);
                    // Example: with weights 0.6 and 0.4, a value of 8 against an ideal of 10 gives
                    // 0.8, and a price of 100 against an ideal of 50 gives 0.5. The sum is 0.48 +
                    // 0.2 = 0.68.
                    summation += calculatedCriterionValue * criterion.Weight;
                }

                variantValues.Add(new VariantValue<TVariantIdentifier>(variant, Math.Round(summation, _floatingPointDigits)));
            }

            var rankedVariants = RankifyVariantValues(variantValues, true);
            return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.BasicVariantMethod, rankedVariants);
        }
    }
}
