using DecisionMakingSystem.Model.Interfaces;

namespace DecisionMakingSystem.Model
{
    /// <summary>
    /// Class representing criterion.
    /// </summary>
    public class Criterion : ICloneable<Criterion>
    {
        /// <summary>
        /// Name of criterion.
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// Weight of criterion.
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// Property returns info about criterion type in enum CriterionType.
        /// Maximilizing - Maximizing criterion type is criterion,
        /// which has to be maximized.
        /// Example: The amount of something (Example: Number of bytes, that criterion contains)
        /// Minimizing - Minimizing criterion type is criterion,
        /// Which has to be minimized.
        /// Example: Price for something
        /// </summary>
        public CriterionType CriterionType { get; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="name">Name of criterion.</param>
        /// <param name="criterionType">The type of criterion.</param>
        public Criterion(string name, CriterionType criterionType)
        {
            // A blank or whitespace-only name is rejected here as well as null, and both cases
            // throw ArgumentNullException.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Name = name;
            this.CriterionType = criterionType;
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="name">Name of criterion.</param>
        /// <param name="criterionType">The type of criterion.</param>
        /// <param name="weight">Weight of criterion in compared to another criterions.</param>
        public Criterion(string name, CriterionType criterionType, double weight) : this(name, criterionType)
        {
            // Only this constructor checks the weight; the two-argument constructor leaves it at
            // 0.
            if (weight <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(weight), "Weight has to be greater than 0.");
            }

            this.Weight = weight;
        }

        /// <summary>
        /// Method determines whether specified object is equal to criterion.
        /// </summary>
        /// <returns>Returns true, if object is criterion with the same name, otherwise returns false.</returns>
        public override bool Equals(object? obj)
        {
            // Equality is by name under the current culture, ignoring case.
            return obj is Criterion criterion && criterion.Name.Equals(this.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Method gets hash code of criterion.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.Name);
        }

        /// <summary>
        /// Method clones criterion.
        /// </summary>
        /// <returns>Returns instance of cloned criterion.</returns>
        public Criterion Clone()
        {
            // The weight is copied as it is, so a criterion built without one (weight 0) clones too.
            return new Criterion(this.Name, this.CriterionType) { Weight = this.Weight };
        }
    }
}
