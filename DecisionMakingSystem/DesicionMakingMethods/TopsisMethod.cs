/*
 * Applies TOPSIS. Each criterion column is vector-normalized and multiplied by its weight into a
 * clone of the matrix, and the clone's ideal and bazal variants are then taken. Each variant
 * scores its relative closeness d2 / (d1 + d2). Scores are rounded to five digits and ranked
 * descending, and a null matrix returns an empty result.
 */
using DecisionMakingSystem.DesicionMakingMethods.Base;
using DecisionMakingSystem.DesicionMakingMethods.Interfaces;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;

namespace DecisionMakingSystem.DesicionMakingMethods;

public class TopsisMethod<TVariantIdentifier> : DecisionMethodBase<TVariantIdentifier>, IDecisionMethod<TVariantIdentifier>
{
    public DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(Model.VariantMatrix<TVariantIdentifier> variantMatrix)
    {
        if (variantMatrix == null)
            return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.TopsisMethod, new List<RankedVariant<TVariantIdentifier>>());

        var normalizedVariantMatrix = variantMatrix.Clone();
        foreach (var criterion in variantMatrix.Criteria)
        {
            double currentCriterionValue = 0;
            double sum = 0;

            foreach (var currentVariant in variantMatrix.Variants)
            {
                // Reads the original values; the square root of the column's sum of squares
                // becomes the divisor. Example: values 3 and 4 give 5, so with weight 0.5 they
                // become 0.3 and 0.4.
                sum += Math.Pow(currentVariant.GetCriterionValue(criterion), 2);
            }
            sum = Math.Sqrt(sum);

            foreach (var variant in variantMatrix.Variants)
            {
                currentCriterionValue = variant.GetCriterionValue(criterion);
                normalizedVariantMatrix.SetCriterionValue(variant, criterion, (currentCriterionValue / sum) * criterion.Weight);
            }
        }

        var idealVariant = normalizedVariantMatrix.GetIdealVariant();
        var bazalVariant = normalizedVariantMatrix.GetBazalVariant();

        var evaluations = new List<VariantValue<TVariantIdentifier>>();

        // Here d1 is the Euclidean distance to the ideal and d2 the distance to the bazal. A
        // variant at the ideal has d1 = 0 and scores 1, while d1 = 1 and d2 = 3 give 0.75.
        foreach (var variant in normalizedVariantMatrix.Variants)
        {
            double d1 = 0;
            double d2 = 0;

            foreach (var criterion in normalizedVariantMatrix.Criteria)
            {
                d1 += Math.Pow(variant.GetCriterionValue(criterion) - idealVariant.GetCriterionValue(criterion), 2);
                d2 += Math.Pow(variant.GetCriterionValue(criterion) - bazalVariant.GetCriterionValue(criterion), 2);
            }
            d2 = Math.Sqrt(d2);
            d1 = Math.Sqrt(d1);

            double evaluation = d2 / (d1 + d2);
            // Rounding to five digits lets near-equal closeness values tie and share a rank.
            evaluations.Add(new VariantValue<TVariantIdentifier>(variant, Math.Round(evaluation, _floatingPointDigits)));
        }

        var result = RankifyVariantValues(evaluations);
        return new DecisionMethodResult<RankedVariant<TVariantIdentifier>>(DecisionMethodType.TopsisMethod, result);
    }
}
