/*
 * Common entry point: each method turns a variant matrix into a ranked-variant result tagged with
 * its own method type.
 */
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.DesicionMakingMethods.Interfaces;

public interface IDecisionMethod<TVariantIdentifier>
{
    DecisionMethodResult<RankedVariant<TVariantIdentifier>> Process(VariantMatrix<TVariantIdentifier> variantMatrix);
}
