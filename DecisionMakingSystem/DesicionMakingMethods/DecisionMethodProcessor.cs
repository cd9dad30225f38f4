/*
 * Runs the decision method chosen by a DecisionMethodType on a variant matrix and returns the
 * ranked variants as a plain list. The matrix first loses each criterion whose value is the same
 * in every variant. A new instance of the matching method then processes the matrix, and its
 * VariantEvaluations are copied into the list.
 */
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods
{
    public static class DecisionMethodProcessor<TVariantIdentifier>
    {
        public static List<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix,
            DecisionMethodType decisionMethodType)
        {
            List<RankedVariant<TVariantIdentifier>> rankedVariants = new List<RankedVariant<TVariantIdentifier>>();

            // This changes the caller's matrix in place, removing such criteria from the matrix
            // and from each variant. If there are no variants, every criterion is removed. A null
            // matrix skips this step and is passed on to the method as it is.
            variantMatrix?.RemoveUnsitisfiedCriteria();

            // A type with no case here leaves the list empty.
            switch (decisionMethodType)
            {
                case DecisionMethodType.OrderMethod:
                    OrderMethod<TVariantIdentifier> orderMethod = new OrderMethod<TVariantIdentifier>();
                    rankedVariants.AddRange(orderMethod.Process(variantMatrix).VariantEvaluations);
                    break;
                case DecisionMethodType.LexicographicMethod:
                    LexicographicMethod<TVariantIdentifier> lexicographicMethod = new LexicographicMethod<TVariantIdentifier>();
                    rankedVariants.AddRange(lexicographicMethod.Process(variantMatrix).VariantEvaluations);
                    break;
                case DecisionMethodType.BasicVariantMethod:
                    BasicVariantMethod<TVariantIdentifier> basicVariantMethod = new BasicVariantMethod<TVariantIdentifier>();
                    rankedVariants.AddRange(basicVariantMethod.Process(variantMatrix).VariantEvaluations);
                    break;
                case DecisionMethodType.TopsisMethod:
                    TopsisMethod<TVariantIdentifier> topsisMethod = new TopsisMethod<TVariantIdentifier>();
                    rankedVariants.AddRange(topsisMethod.Process(variantMatrix).VariantEvaluations);
                    break;
                case DecisionMethodType.WeightedSumMethod:
                    WeightedSumMethod<TVariantIdentifier> weightedSumMethod = new WeightedSumMethod<TVariantIdentifier>();
                    rankedVariants.AddRange(weightedSumMethod.Process(variantMatrix).VariantEvaluations);
                    break;
            }

            return rankedVariants;
        }
    }
}
