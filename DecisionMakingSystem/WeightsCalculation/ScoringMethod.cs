using DecisionMakingSystem.Model;
using DecisionMakingSystem.WeightsCalculation.Interfaces;

namespace DecisionMakingSystem.WeightsCalculation
{
    /// <summary>
    /// Class representing scoring method.
    /// </summary>
    public class ScoringMethod : ICriterionWeightCalculationMethod
    {
        /// <summary>
        /// Dictrionay, which contains critrionions with thers scores.
        /// </summary>
        private readonly Dictionary<Criterion, int> _criterionScores;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ScoringMethod()
        {
            this._criterionScores = new Dictionary<Criterion, int>();
        }

        /// <summary>
        /// Method adds new criterion and sets its score.
        /// </summary>
        /// <param name="criterion">Criterion which has to be added.</param>
        /// <param name="score">Score of criterion.</param>
        public void AddCriterion(Criterion criterion, int score)
        {
            if (criterion == null)
            {
                throw new ArgumentNullException(nameof(criterion));
            }
            // Dictionary lookup relies on Equals and GetHashCode, which both go by the name.
            if (this._criterionScores.ContainsKey(criterion))
            {
                throw new ArgumentException($"Criterion '{criterion.Name}' was added already.", nameof(criterion));
            }
            // Scores are limited to 1 to 10, so the sum is always positive whenever any criterion
            // has been added.
            if (score < 1 || score > 10)
            {
                throw new ArgumentOutOfRangeException(nameof(score), "Score must be in range <1;10>.");
            }

            this._criterionScores.Add(criterion, score);
        }

        /// <summary>
        ///     Method calculates weights of criterions.
        /// </summary>
        /// <returns> Method returns list of criterions with calculated weights.</returns>
        public List<Criterion> CalculateWeights()
        {
            var result = new List<Criterion>();
            // Example: scores 2, 3 and 5 give a sum of 10, so the weights are 0.2, 0.3 and 0.5.
            var sumOfCriterionScores = this._criterionScores.Sum(c => c.Value);

            foreach (var criterion in this._criterionScores.Keys)
            {
                // Changes the caller's criterion object in place.
                criterion.Weight = Convert.ToDouble(this._criterionScores[criterion]) / sumOfCriterionScores;
                result.Add(criterion);
            }

            return result;
        }
    }
}
