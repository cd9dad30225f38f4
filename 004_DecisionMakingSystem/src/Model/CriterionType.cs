namespace DecisionMakingSystem.Model;

/// <summary>
/// Maximizing treats larger values as better; Minimizing treats smaller values as better.
/// </summary>
public enum CriterionType
{
    Minimizing,
    Maximizing
}
