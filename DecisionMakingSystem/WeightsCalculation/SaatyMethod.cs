using DecisionMakingSystem.Model;
using DecisionMakingSystem.WeightsCalculation.Interfaces;

namespace DecisionMakingSystem.WeightsCalculation
{
    /// <summary>
    /// Class representing Saaty method.
    /// </summary>
    public class SaatyMethod : ICriterionWeightCalculationMethod
    {
        /// <summary>
        /// Saaty matrix.
        /// </summary>
        private readonly SaatyMatrix _saatyMatrix;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public SaatyMethod()
        {
            this._saatyMatrix = new SaatyMatrix();
        }

        /// <summary>
        /// Method adds criterion to calculation method.
        /// </summary>
        /// <param name="criterion">Criterion which has to be added to calculation method.</param>
        /// <param name="importance">Importance of criterion.</param>
        public void AddCriterion(Criterion criterion, int importance)
        {
            this._saatyMatrix.AddCriterion(criterion, importance);
        }

        /// <summary>
        /// Method calculates weights for criterions.
        /// </summary>
        /// <returns>Returns list of criterions with calculated weights.</returns>
        public List<Criterion> CalculateWeights()
        {
            // The matrix is filled anew on each call, so criteria added since count too.
            this._saatyMatrix.FillMatrix();

            var matrixRowSum = new Dictionary<Model.Criterion, double>();
            for (int rowIndex = 0; rowIndex < this._saatyMatrix.Size; rowIndex++)
            {
                double value = 1;
                for (int columnIndex = 0; columnIndex < this._saatyMatrix.Size; columnIndex++)
                {
                    // Multiplies the row of criterion rowIndex across all columns; the indexer
                    // takes the column first.
                    value = value * this._saatyMatrix[columnIndex, rowIndex];
                }

                // Geometric mean of the row. Example: a row of 1, 3 and 1/3 gives a product of 1,
                // so the value is 1.
                value = Math.Pow(value, 1 / Convert.ToDouble(this._saatyMatrix.Size));
                matrixRowSum.Add(this._saatyMatrix[rowIndex], value);
            }

            var valueSum = matrixRowSum.Sum(m => m.Value);
            var result = new List<Model.Criterion>();
            foreach (var matrixRowSumItem in matrixRowSum)
            {
                var criterion = matrixRowSumItem.Key;
                // Normalises by the total so the weights add up to 1, and sets them on the
                // criterion objects the caller passed in.
                criterion.Weight = matrixRowSumItem.Value / valueSum;

                result.Add(criterion);
            }

            return result;
        }
    }
}
