using DecisionMakingSystem.Model.Interfaces;

namespace DecisionMakingSystem.Model
{
    /// <summary>
    /// Claks representing information about criterion value.
    /// </summary>
    public class CriterionValue : ICloneable<CriterionValue>
    {
        /// <summary>
        /// Property returns info about criterion.
        /// </summary>
        public Criterion Criterion { get; }
        /// <summary>
        /// Property set and get value of criterion value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="criterion">Criterion.</param>
        /// <param name="value">Value of criterion.</param>
        public CriterionValue(Criterion criterion, double value = 0)
        {
            // The value is not checked; it defaults to 0.
            if (criterion == null)
            {
                throw new ArgumentNullException(nameof(criterion));
            }

            this.Criterion = criterion;
            this.Value = value;
        }

        /// <summary>
        /// Method clones criterion value.
        /// </summary>
        /// <returns>Returns instance of cloned criterion value.</returns>
        public CriterionValue Clone()
        {
            // Clones the criterion too, so the copy shares no criterion object with the original.
            return new CriterionValue(this.Criterion.Clone(), this.Value);
        }
    }
}
