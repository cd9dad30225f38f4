namespace DecisionMakingSystem.Model;

/// <summary>
/// Maximizing treats larger values as better; Minimizing treats smaller values as better.
/// Cost and Benefit are the same two values under the names the API uses.
/// </summary>
public enum CriterionType
{
    Minimizing,
    Maximizing,
    Cost = Minimizing,
    Benefit = Maximizing
}
