using System.Collections.Generic;
using System.Linq;
using DecisionMakingSystem.Model.Interfaces;

namespace DecisionMakingSystem.Model
{
    /// <summary>
    /// Class representing variant.
    /// </summary>
    public class Variant<TVariantIdentifier> : ICloneable<Variant<TVariantIdentifier>>
    {
        /// <summary>
        /// List of criterions and theirs values associated with variant.
        /// </summary>
        private List<CriterionValue> _criterionValues;

        /// <summary>
        /// Property returns identifier of variant.
        /// </summary>
        public TVariantIdentifier Identifier { get; }
        /// <summary>
        /// Property returns number of criterions.
        /// </summary>
        public int CriterionCount => this._criterionValues.Count;
        /// <summary>
        /// Property returns information about criterions.
        /// </summary>
        public IEnumerable<Criterion> Criteria => this._criterionValues.Select(criterionValue => criterionValue.Criterion);

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="identifier">Idenitifier of variant.</param>
        public Variant(TVariantIdentifier identifier)
        {
            this.Identifier = identifier;
            this._criterionValues = new List<CriterionValue>();
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="identifier">Identifier of variant.</param>
        /// <param name="criteria">List of criterion.</param>
        public Variant(TVariantIdentifier identifier, IEnumerable<Criterion> criteria) : this(identifier)
        {
            this.AddCriteria(criteria);
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="identifier">Identifier of variant.</param>
        /// <param name="criterionValues">List of criterion values.</param>
        public Variant(TVariantIdentifier identifier, IEnumerable<CriterionValue> criterionValues): this(identifier)
        {
            AddCriteria(criterionValues);
        }

        /// <summary>
        /// Method returns criterion value of criterion.
        /// </summary>
        /// <param name="criterion">Criterion.</param>
        /// <returns>Returns double value representing criterion value.</returns>
        public double GetCriterionValue(Criterion criterion)
        {
            // Criteria are matched by name, not by reference.
            if (!this.HasCriterion(criterion))
            {
                throw new ArgumentException($"Variant does not have '{criterion.Name}' criterion.");
            }

            // The null-forgiving operator is used because HasCriterion has already confirmed a
            // match.
            return this._criterionValues.Find(c => c.Criterion.Equals(criterion))!.Value;
        }

        /// <summary>
        /// Method sets criterion value for specified criterion.
        /// </summary>
        /// <param name="criterion">Criterion.</param>
        /// <param name="value">Value of criterion.</param>
        public void SetCriterionValue(Criterion criterion, double value)
        {
            if (!this.HasCriterion(criterion))
            {
                throw new ArgumentException($"Variant does not have '{criterion.Name}' criterion.");
            }

            this._criterionValues.Find(c => c.Criterion.Equals(criterion))!.Value = value;
        }

        /// <summary>
        /// Method adds new criterion to variant.
        /// </summary>
        /// <param name="criterion">Criterion which has to be added.</param>
        /// <param name="value">Value of criterion.</param>
        public void AddCriterion(Criterion criterion, double value = default)
        {
            if (criterion == null)
            {
                throw new ArgumentNullException(nameof(criterion));
            }
            // Adding a criterion that is already present by name throws, so each criterion appears
            // at most once.
            if (this.HasCriterion(criterion))
            {
                throw new ArgumentException($"Criterion '{criterion.Name}' was added already.");
            }

            this._criterionValues.Add(new CriterionValue(criterion, value));
        }

        /// <summary>
        /// Method adds list of criterions to variant.
        /// </summary>
        /// <param name="criteria">List of criterions.</param>
        public void AddCriteria(IEnumerable<Criterion> criteria)
        {
            foreach (var criterion in criteria)
            {
                // Every criterion added this way starts with a value of 0.
                AddCriterion(criterion, default);
            }
        }

        /// <summary>
        /// Method adds list of critetion values to variant.
        /// </summary>
        /// <param name="criterionValues">List of criterion values.</param>
        public void AddCriteria(IEnumerable<CriterionValue> criterionValues)
        {
            foreach (var criterionValue in criterionValues)
            {
                AddCriterion(criterionValue.Criterion, criterionValue.Value);
            }
        }

        /// <summary>
        /// Method determines whether variant has criterion.
        /// </summary>
        /// <param name="criterion">Criterion which has to be determined.</param>
        /// <returns>Returns true, if variant has such criterion, otherwise returns false.</returns>
        public bool HasCriterion(Criterion criterion)
        {
            // A null criterion is reported as absent rather than throwing.
            if (criterion == null)
            {
                return false;
            }

            // Linear search by name; lookups cost O(n) in the number of criteria.
            return this._criterionValues.Find(c => c.Criterion.Equals(criterion)) != null;
        }

        /// <summary>
        /// Method removes criterion value of specified criterion.
        /// </summary>
        /// <param name="criterion">Criterion.</param>
        /// <returns>Returnst whether criterion value was removed.</returns>
        public bool RemoveCriterionValue(Model.Criterion criterion)
        {
            var criterionValue = _criterionValues.Find(c => c.Criterion.Equals(criterion));

            // When nothing matches, Remove receives null and returns false.
            return _criterionValues.Remove(criterionValue!);
        }

        /// <summary>
        /// Method determines whether specified object is equal to variant.
        /// </summary>
        /// <returns>Returns true, if object is variant with the same identifier, otherwise returns false.</returns>
        public override bool Equals(object? obj)
        {
            return obj is Variant<TVariantIdentifier> variant && variant.Identifier.Equals(this.Identifier);
        }

        /// <summary>
        /// Method gets hash code of variant.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(this.Identifier);
        }

        /// <summary>
        /// Method clones variant.
        /// </summary>
        /// <returns>Returns instance of cloned variant.</returns>
        public Variant<TVariantIdentifier> Clone()
        {
            // Sets the list directly so the cloned values are used instead of copies being added
            // through AddCriterion.
            return new Variant<TVariantIdentifier>(this.Identifier)
            {
                _criterionValues = this._criterionValues.ConvertAll(c => c.Clone())
            };
        }
    }
}
