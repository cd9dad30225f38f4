/*
 * Collects criteria with integer importance, then returns criteria carrying the computed weights.
 */
using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.WeightsCalculation.Interfaces;

public interface ICriterionWeightCalculationMethod
{
    void AddCriterion(Criterion criterion, int importance);
    List<Criterion> CalculateWeights();
}
