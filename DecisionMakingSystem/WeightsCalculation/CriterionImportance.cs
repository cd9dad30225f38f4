namespace DecisionMakingSystem.WeightsCalculation
{
    /// <summary>
    /// Class representing criterion importance.
    /// </summary>
    public class CriterionImportance
    {
        /// <summary>
        /// Property returns information about criterion.
        /// </summary>
        public Model.Criterion Criterion { get; }
        /// <summary>
        /// Property returns information about importance.
        /// </summary>
        public int Importance { get; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="criterion">Criterion</param>
        /// <param name="importance">Importance of criterion</param>
        public CriterionImportance(Model.Criterion criterion, int importance)
        {
            // Neither value is checked here; SaatyMatrix rejects a null criterion before building
            // one.
            this.Criterion = criterion;
            this.Importance = importance;
        }
    }
}
