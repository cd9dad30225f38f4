using System.Linq;
using DecisionMakingSystem.Model.Interfaces;

namespace DecisionMakingSystem.Model
{
    /// <summary>
    /// Class representing variant matrix.
    /// </summary>
    public class VariantMatrix<TVariantIdentifier> : ICloneable<VariantMatrix<TVariantIdentifier>>
    {
        /// <summary>
        /// List of variants.
        /// </summary>
        private List<Variant<TVariantIdentifier>> _variants;
        /// <summary>
        /// List of criterions.
        /// </summary>
        private List<Criterion> _criteria;
    
        /// <summary>
        /// Property returns number of criterions in matrix.
        /// </summary>
        public int CriterionCount => this._criteria.Count;
        /// <summary>
        /// Property returns number of variants in matrix.
        /// </summary>
        public int VariantsCount => this._variants.Count;
        /// <summary>
        /// Property returns variants in matrix.
        /// </summary>
        public IEnumerable<Variant<TVariantIdentifier>> Variants => this._variants;
        /// <summary>
        /// Property returns criterions in matrix
        /// </summary>
        public IEnumerable<Criterion> Criteria => this._criteria;
        /// <summary>
        /// Property returns sum of criterion weights.
        /// </summary>
        public double SumOfCriterionWeights => this._criteria.Sum(c => c.Weight);
    
        /// <summary>
        /// Class contructor.
        /// </summary>
        public VariantMatrix()
        {
            this._variants = new List<Variant<TVariantIdentifier>>();
            this._criteria = new List<Criterion>();
        }
    
        /// <summary>
        /// Method adds criterion to variant matrix.
        /// </summary>
        /// <param name="criterion">Criterion which is going to be added</param>
        public void AddCriterion(Criterion criterion)
        {
            if (criterion == null)
            {
                throw new ArgumentNullException(nameof(criterion));
            }
            if (this.HasCriterion(criterion))
            {
                throw new ArgumentException($"Criterion '{criterion.Name}' was added already.");
            }
    
            // The criterion is added to the matrix first, then to each variant that lacks it, with
            // a value of 0, so every variant stays complete.
            this._criteria.Add(criterion);
            foreach (var variant in this._variants)
            {
                if (!variant.HasCriterion(criterion))
                {
                    variant.AddCriterion(criterion);
                }
            }
        }
    
        /// <summary>
        /// Method adds list of criterions to variant matrix.
        /// </summary>
        /// <param name="criteria">List of criterions that has to be added</param>
        public void AddCriteria(IEnumerable<Criterion> criteria)
        {
            // A null collection is ignored here, unlike AddVariants, which throws.
            if (criteria == null)
            {
                return;
            }
    
            foreach (var criterion in criteria)
            {
                this.AddCriterion(criterion);
            }
        }
    
        /// <summary>
        /// Method adds variant to variant matrix.
        /// </summary>
        /// <param name="variant">Variant which is going to be added</param>
        public void AddVariant(Variant<TVariantIdentifier> variant)
        {
            if (variant == null)
            {
                throw new ArgumentNullException(nameof(variant));
            }
    
            // Every criterion of the variant must exist in the matrix, and the matrix's criteria
            // must all exist in the variant. Together this keeps the variants and the matrix in
            // step.
            foreach (var criterion in variant.Criteria)
            {
                if (!this._criteria.Contains(criterion))
                {
                    throw new ArgumentException($"Variant '{variant.Identifier}' has invalid criterion '{criterion.Name}'.");
                }
            }
    
            foreach (var criterion in this._criteria)
            {
                if (!variant.HasCriterion(criterion))
                {
                    throw new ArgumentException($"Variant '{variant.Identifier}' does not have '{criterion.Name}' criterion specified.");
                }
            }
    
            // Variants are not checked for duplicate identifiers.
            this._variants.Add(variant);
        }

        /// <summary>
        /// Method removes variant from matrix.
        /// </summary>
        /// <param name="variant">Variant that has to be removed.</param>
        /// <returns>Returns true if variant was removed from matrix, otherwise returns false.</returns>
        public bool RemoveVariant(Variant<TVariantIdentifier> variant)
        {
            if (variant == null)
            {
                throw new ArgumentNullException(nameof(variant));
            }

            return this._variants.Remove(variant);
        }

        /// <summary>
        /// Method removes variant from matrix.
        /// </summary>
        /// <param name="variantIdentifier">Identifer of variant that has to be removed.</param>
        /// <returns>Returns true if variant was removed from matrix, otherwise returns false.</returns>
        public bool RemoveVariant(TVariantIdentifier variantIdentifier)
        {

            // Matching is by identifier; if nothing is found, Remove gets null and returns false.
            var variant = this._variants.Find(v => v.Identifier.Equals(variantIdentifier));

            return this._variants.Remove(variant);
        }

        /// <summary>
        /// Method removes variants from matrix.
        /// </summary>
        /// <param name="variants">Variants that has to be removed.</param>
        /// <returns>Return true if variants was removed from matrix, otherwise returns false.</returns>
        public bool RemoveVariants(IEnumerable<Variant<TVariantIdentifier>> variants)
        {
            if(variants == null)
            {
                throw new ArgumentNullException(nameof(variants));
            }

            // Keeps removing after a miss and returns false if any variant was not found.
            bool status = true;
            // A copy is walked, so the matrix's own Variants may be passed.
            foreach (var variant in variants.ToList())
            {
                if (!RemoveVariant(variant))
                {
                    status = false;
                }
            }

            return status;
        }

        /// <summary>
        /// Method adds variants to variant matrix.
        /// </summary>
        /// <param name="variants">Variants that have to be added</param>
        public void AddVariants(IEnumerable<Variant<TVariantIdentifier>> variants)
        {
            if (variants == null)
            {
                throw new ArgumentNullException(nameof(variants));
            }

            foreach (var variant in variants)
            {
                this.AddVariant(variant);
            }
        }

        /// <summary>
        /// Method gets criterion value from matrix.
        /// </summary>
        /// <param name="variant">Variant of which criterion value will be returned.</param>
        /// <param name="criterion">Criterion.</param>
        /// <returns>Returns criterion value.</returns>
        public double GetCriterionValue(Variant<TVariantIdentifier> variant, Criterion criterion)
        {
            // Finds the stored variant by identifier, so the instance passed in may be a different
            // object.
            var variantFound = _variants.Find(v => v.Equals(variant));
            if (variantFound == null)
            {
                throw new ArgumentException($"Variant '{variant.Identifier}' not found.");
            }

            return variantFound.GetCriterionValue(criterion);
        }

        /// <summary>
        /// Method sets criterion value for criterion for variant.
        /// </summary>
        /// <param name="variant">Variant which to set it's criterion value.</param>
        /// <param name="criterion">Criterion for which variant value will be set.</param>
        /// <param name="value">Value of criterion.</param>
        public void SetCriterionValue(Variant<TVariantIdentifier> variant, Criterion criterion, double value)
        {
            var variantFound = _variants.Find(v => v.Equals(variant));
            if (variantFound == null)
            {
                throw new ArgumentException($"Variant '{variant.Identifier}' not found.");
            }

            variantFound.SetCriterionValue(criterion, value);
        }

        /// <summary>
        /// Method determines whether variant matrix has criterion.
        /// </summary>
        /// <param name="criterion">Criterion which has to be determined.</param>
        /// <returns>Returns true, if variant matrix has such criterion, otherwise returns false.</returns>
        public bool HasCriterion(Criterion criterion)
        {
            return _criteria.Exists(c => c.Equals(criterion));
        }

        /// <summary>
        /// Method remove criterion from matrix.
        /// </summary>
        /// <param name="criterion">Criterion.</param>
        /// <returns>Retruns true if criterion was removed from matrix.</returns>
        public bool RemoveCriterion(Criterion criterion)
        {
            if (criterion == null)
            {
                return false;
            }

            // The criterion is found by name, but the final removal uses List.Remove, which calls
            // the same Equals, so it also matches by name.
            if (_criteria.Any(c => c.Equals(criterion)))
            {
                foreach (var variant in _variants)
                {
                    variant.RemoveCriterionValue(criterion);
                }

                return _criteria.Remove(criterion);
            }

            return false;
        }

        /// <summary>
        /// Method removes all criterions, which match the following criterion:
        /// All variants have the same criterion value of this specified criterion
        /// </summary>
        /// <returns>Returns list of removed criterions from matrix.</returns>
        public List<Criterion> RemoveUnsitisfiedCriteria()
        {
            List<Criterion> removedCriterions = new List<Criterion>();

            // Iterates backwards so removing a criterion does not shift the indexes still to be
            // visited.
            for (int criterionIndex = _criteria.Count - 1; criterionIndex >= 0; criterionIndex--)
            {
                // The query is lazy and reads the criterion again each time it runs. This is safe
                // because removal happens only after the checks.
                var criterionValues = _variants.Select(v => v.GetCriterionValue(_criteria[criterionIndex]));

                // Exact equality of doubles. With no variants, All is true, so every criterion is
                // removed.
                if (criterionValues.All(v => v == criterionValues.First()))
                {
                    removedCriterions.Add(_criteria[criterionIndex]);
                    RemoveCriterion(_criteria[criterionIndex]);
                }
            }

            return removedCriterions;
        }

        /// <summary>
        /// Method returns bazal variant.
        /// </summary>
        /// <returns>Returns bazal variant.</returns>
        public Variant<string> GetBazalVariant()
        {
            var bazalVariant = new Variant<string>("Bazal variant");
            foreach (var criterion in this.Criteria)
            {
                // Starts from the opposite end of the range for the worst value: minimum for
                // maximising criteria and maximum for minimising ones. With no variants the start
                // value is returned unchanged.
                double extremeCriterionValue = criterion.CriterionType == CriterionType.Minimizing ? double.MinValue : double.MaxValue;

                foreach (var variant in this.Variants)
                {
                    var currentCriterionValue = variant.GetCriterionValue(criterion);
                    if (criterion.CriterionType == CriterionType.Maximizing)
                    {
                        if (currentCriterionValue < extremeCriterionValue)
                        {
                            extremeCriterionValue = currentCriterionValue;
                        } 
                    }
                    else if (criterion.CriterionType == CriterionType.Minimizing)
                    {
                        if (currentCriterionValue > extremeCriterionValue)
                        {
                            extremeCriterionValue = currentCriterionValue;
                        }
                    }
                }

                // The result uses string identifiers whatever TVariantIdentifier is.
                bazalVariant.AddCriterion(criterion, extremeCriterionValue);
            }

            return bazalVariant;
        }

        /// <summary>
        /// Method returns ideal variant.
        /// </summary>
        /// <returns>Returns ideal variant.</returns>
        public Variant<string> GetIdealVariant()
        {
            var idealVariant = new Variant<string>("Ideal variant");
            foreach (var criterion in this.Criteria)
            {
                // Starts from the worst possible value so the first variant always replaces it.
                // Criteria of any other type keep that start value.
                double extremeCriterionValue = criterion.CriterionType == CriterionType.Minimizing ? double.MaxValue : double.MinValue;

                foreach (var variant in this.Variants)
                {
                    var currentCriterionValue = variant.GetCriterionValue(criterion);
                    if (criterion.CriterionType == CriterionType.Maximizing)
                    {
                        if (currentCriterionValue > extremeCriterionValue)
                        {
                            extremeCriterionValue = currentCriterionValue;
                        }
                    }
                    else if (criterion.CriterionType == CriterionType.Minimizing)
                    {
                        if (currentCriterionValue < extremeCriterionValue)
                        {
                            extremeCriterionValue = currentCriterionValue;
                        }
                    }
                }

                idealVariant.AddCriterion(criterion, extremeCriterionValue);
            }

            return idealVariant;
        }
        
        /// <summary>
        /// Method clones variant mattrix.
        /// </summary>
        /// <returns>Returns instance of cloned variant mattrix.</returns>
        public VariantMatrix<TVariantIdentifier> Clone()
        {
            return new VariantMatrix<TVariantIdentifier>
            {
                _criteria = this._criteria.ConvertAll(c => c.Clone()),
                _variants = this._variants.ConvertAll(v => v.Clone())
            };
        }
    
        /// <summary>
        /// Method determines whether specified object is equal to variant matrix.
        /// </summary>
        /// <returns>Returns true, if object is variant matrix with the same variants and criterions, otherwise returns false.</returns>
        public override bool Equals(object? obj)
        {
            if (!(obj is VariantMatrix<TVariantIdentifier> otherMatrix) || otherMatrix.VariantsCount != this.VariantsCount
                                                                        || otherMatrix.CriterionCount != this.CriterionCount)
            {
                return false;
            }
    
            // Order matters, and variants and criteria are compared by identifier and by name.
            return otherMatrix.Variants.SequenceEqual(this.Variants) && otherMatrix.Criteria.SequenceEqual(this.Criteria);
        }
    
        /// <summary>
        /// Method gets hash code of variant matrix.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(this.VariantsCount, this.CriterionCount);
        }
    }
}
