using DecisionMakingSystem.Model;

namespace DecisionMakingSystem.WeightsCalculation
{
    /// <summary>
    /// Class representing Saaty matrix.
    /// </summary>
    internal class SaatyMatrix
    {
        /// <summary>
        /// Field contains information about criterions' importance.
        /// </summary>
        private readonly List<CriterionImportance> _criterionImportances;
        /// <summary>
        /// Saaty matrix.
        /// </summary>
        private readonly Dictionary<Model.Criterion, Dictionary<Model.Criterion, double>> _matrix;

        /// <summary>
        /// Property returns size of matrix.
        /// </summary>
        public int Size => this._matrix.Count;

        /// <summary>
        /// Indexer returns value of elemnt in matrix.
        /// </summary>
        /// <param name="columnIndex">Index of column.</param>
        /// <param name="rowIndex">Index of row.</param>
        /// <returns>Returns value of elemnt in matrix.</returns>
        public double this[int columnIndex, int rowIndex]
        {
            get
            {
                // Positions follow the order in which criteria were added, which is also the order
                // of the rows.
                var columnCriterion = this._criterionImportances[columnIndex].Criterion;
                var rowCriterion = this._criterionImportances[rowIndex].Criterion;

                // The outer key is the column criterion; FillMatrix uses it as the first
                // criterion.
                return this._matrix[columnCriterion][rowCriterion];
            }
        }

        /// <summary>
        /// Indexer returns criterion.
        /// </summary>
        /// <param name="index">Index of criterion.</param>
        /// <returns>Returns criterion at specified index.</returns>
        public Model.Criterion this[int index] => this._criterionImportances[index].Criterion;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public SaatyMatrix()
        {
            this._criterionImportances = new List<CriterionImportance>();
            this._matrix = new Dictionary<Model.Criterion, Dictionary<Model.Criterion, double>>();
        }

        /// <summary>
        /// Method adds new criterion.
        /// </summary>
        /// <param name="criterion">Criterion which has to be added</param>
        /// <param name="importance">Importance of criterion</param>
        public void AddCriterion(Model.Criterion criterion, int importance)
        {
            if (criterion == null)
            {
                throw new ArgumentNullException(nameof(criterion));
            }
            // Criteria count as duplicates when their names match, ignoring case.
            if (this._criterionImportances.Exists(c => c.Criterion.Equals(criterion)))
            {
                throw new ArgumentException($"Criterion '{criterion.Name}' was added already.");
            }

            this._criterionImportances.Add(new CriterionImportance(criterion, importance));
        }

        /// <summary>
        /// Method fills matrix with value based on criterions importance.
        /// </summary>
        public void FillMatrix()
        {
            for (var firstCriterionIndex = 0; firstCriterionIndex < this._criterionImportances.Count; firstCriterionIndex++)
            {
                var firstCriterion = this._criterionImportances[firstCriterionIndex];
                // Replaces the row of an earlier fill, so the matrix can be filled again.
                this._matrix[firstCriterion.Criterion] = new Dictionary<Model.Criterion, double>();
                for (var secondCriterionIndex = 0; secondCriterionIndex < this._criterionImportances.Count; secondCriterionIndex++)
                {
                    var secondCriterion = this._criterionImportances[secondCriterionIndex];
                    double value = 0;
                    // Only the diagonal and the cells below it are set here; the upper cells are
                    // first set to 0 and overwritten by the second pass.
                    if (firstCriterionIndex == secondCriterionIndex)
                    {
                        value = 1;
                    }
                    else if (firstCriterionIndex > secondCriterionIndex)
                    {
                        // The ratio grows with the gap in importance. Example: importances 5 and 2
                        // give 4, so the cell is 1/4 when the first criterion scores higher and 4
                        // when it scores lower.
                        int difference = Math.Abs(firstCriterion.Importance - secondCriterion.Importance) + 1;
                        if (firstCriterion.Importance > secondCriterion.Importance)
                        {
                            value = 1 / Convert.ToDouble(difference);
                        }
                        else if (firstCriterion.Importance < secondCriterion.Importance)
                        {
                            value = difference;
                        }
                        else
                        {
                            value = 1;
                        }
                    }

                    this._matrix[firstCriterion.Criterion][secondCriterion.Criterion] = value;
                }
            }

            // Runs after every lower cell is filled, so each upper cell can be the reciprocal of
            // its mirrored cell.
            for (var firstCriterionIndex = 0; firstCriterionIndex < this._criterionImportances.Count; firstCriterionIndex++)
            {
                var firstCriterion = this._criterionImportances[firstCriterionIndex];
                for (var secondCriterionIndex = 0; secondCriterionIndex < this._criterionImportances.Count; secondCriterionIndex++)
                {
                    var secondCriterion = this._criterionImportances[secondCriterionIndex];
                    if (firstCriterionIndex < secondCriterionIndex)
                    {
                        // Keeps the matrix reciprocal: a[i,j] = 1 / a[j,i].
                        var value = 1 / this._matrix[secondCriterion.Criterion][firstCriterion.Criterion];
                        this._matrix[firstCriterion.Criterion][secondCriterion.Criterion] = value;
                    }
                }
            }
        }
    }
}
