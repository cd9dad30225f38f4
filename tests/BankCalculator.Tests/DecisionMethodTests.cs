/*
 * Tests the decision library directly, with no host. A VariantMatrix holds criteria and variants
 * that carry values for them, and each method turns it into evaluations and ranks, either through
 * DecisionMethodProcessor or through a method class itself. Matrix builds the shared three-variant
 * case that the hand-worked numbers rely on. Other tests cover ties, criteria with one value for
 * every variant, cloning, and the weights that ScoringMethod and SaatyMethod derive from scores.
 */
using DecisionMakingSystem.DesicionMakingMethods;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.Model;
using DecisionMakingSystem.WeightsCalculation;
using Xunit;

namespace BankCalculator.Tests;

public class DecisionMethodTests
{
    /// <summary>
    /// Price (a cost, weight 0.6) and quality (a benefit, weight 0.4) of three variants:
    /// A 100 and 6, B 200 and 9, C 150 and 3.
    /// </summary>
    private static VariantMatrix<string> Matrix(bool withEqualCriterion = false)
    {
        // The weights of price and quality sum to 1; colour is added only on request, and every
        // variant gets the value 1 for it, so no variant is better in it.
        var price = new Criterion("Cena", CriterionType.Cost, 0.6);
        var quality = new Criterion("Kvalita", CriterionType.Benefit, 0.4);
        var colour = new Criterion("Barva", CriterionType.Benefit, 0.1);
        var matrix = new VariantMatrix<string>();
        matrix.AddCriteria(withEqualCriterion ? new[] { price, quality, colour } : new[] { price, quality });
        foreach (var (name, priceValue, qualityValue) in new[] { ("A", 100, 6), ("B", 200, 9), ("C", 150, 3) })
        {
            var variant = new Variant<string>(name);
            variant.AddCriterion(price, priceValue);
            variant.AddCriterion(quality, qualityValue);
            if (withEqualCriterion)
            {
                variant.AddCriterion(colour, 1);
            }
            matrix.AddVariant(variant);
        }
        return matrix;
    }

    // Weighted sum: A 0.6 * 1 + 0.4 * 0.5 = 0.8, B 0.4, C 0.3. Basic variant: A 0.86667,
    // B 0.7, C 0.53333. Order: position sums A 1 + 2, B 3 + 1, C 2 + 3. TOPSIS closeness:
    // A 0.698, B 0.490, C 0.316. Lexicographic: the heavier price picks A, then C before B.
    [Theory]
    [InlineData(DecisionMethodType.WeightedSumMethod, "A,B,C")]
    [InlineData(DecisionMethodType.BasicVariantMethod, "A,B,C")]
    [InlineData(DecisionMethodType.OrderMethod, "A,B,C")]
    [InlineData(DecisionMethodType.TopsisMethod, "A,B,C")]
    [InlineData(DecisionMethodType.LexicographicMethod, "A,C,B")]
    public void Process_RanksByTheChosenMethod(DecisionMethodType method, string expectedOrder)
    {
        var ranked = DecisionMethodProcessor<string>.Process(Matrix(), method);

        // Sorting by rank and joining identifiers turns the result into a string such as 'A,C,B',
        // whatever order Process returns.
        Assert.Equal(expectedOrder, string.Join(",", ranked.OrderBy(r => r.Rank).Select(r => r.Variant.Identifier)));
        // Ranks must be exactly 1, 2 and 3, because the matrix has no ties for any method.
        Assert.Equal(new[] { 1, 2, 3 }, ranked.Select(r => r.Rank).Order());
    }

    [Fact]
    public void WeightedSum_EvaluatesBetweenBazalAndIdeal()
    {
        // Price spans 100 to 200 and quality 3 to 9, so B scores 0.6 * 0 + 0.4 * 1 = 0.4 and C
        // scores 0.6 * 0.5 + 0.4 * 0 = 0.3; the sequence is compared in the order A, B, C.
        var evaluations = new WeightedSumMethod<string>().Process(Matrix()).VariantEvaluations;

        Assert.Equal(new[] { 0.8, 0.4, 0.3 }, evaluations.Select(e => e.Evaluation));
    }

    [Fact]
    public void BasicVariant_CountsAValueEqualToAZeroIdealAsOne()
    {
        // Fee (a cost, ideal 0): A 0/0 counts as 1, B and C 0. Quality (ideal 8): A 0.5, B 1,
        // C 0.25. Halved weights give A 0.75, B 0.5, C 0.125.
        var fee = new Criterion("Poplatek", CriterionType.Cost, 0.5);
        var quality = new Criterion("Kvalita", CriterionType.Benefit, 0.5);
        var matrix = new VariantMatrix<string>();
        matrix.AddCriteria(new[] { fee, quality });
        foreach (var (name, feeValue, qualityValue) in new[] { ("A", 0, 4), ("B", 50, 8), ("C", 100, 2) })
        {
            var variant = new Variant<string>(name);
            variant.AddCriterion(fee, feeValue);
            variant.AddCriterion(quality, qualityValue);
            matrix.AddVariant(variant);
        }

        var evaluations = new BasicVariantMethod<string>().Process(matrix).VariantEvaluations;

        // A, B, C is both the insertion order and the descending order of the evaluations here, so
        // either ordering of the result passes.
        Assert.Equal(new[] { "A", "B", "C" }, evaluations.Select(e => e.Variant.Identifier));
        Assert.Equal(new[] { 0.75, 0.5, 0.125 }, evaluations.Select(e => e.Evaluation));
    }

    [Fact]
    public void Order_GivesTiedVariantsTheSameRank()
    {
        var price = new Criterion("Cena", CriterionType.Cost, 1);
        var matrix = new VariantMatrix<string>();
        matrix.AddCriterion(price);
        foreach (var (name, value) in new[] { ("A", 5), ("B", 7), ("C", 5) })
        {
            var variant = new Variant<string>(name);
            variant.AddCriterion(price, value);
            matrix.AddVariant(variant);
        }

        var ranks = new OrderMethod<string>().Process(matrix).VariantEvaluations.ToDictionary(r => r.Variant.Identifier, r => r.Rank);

        Assert.Equal(1, ranks["A"]);
        Assert.Equal(1, ranks["C"]);
        // Ranks are dense: A and C share 1 for the value 5, and B, whose 7 is the worse cost, gets
        // 2, not 3.
        Assert.Equal(2, ranks["B"]);
    }

    [Fact]
    public void RemoveUnsitisfiedCriteria_RemovesOnlyCriteriaEqualForAllVariants()
    {
        var matrix = Matrix(withEqualCriterion: true);

        // Returns the removed criteria and drops them from the matrix and from each variant;
        // colour is the only criterion with a single value, 1, across all variants.
        var removed = matrix.RemoveUnsitisfiedCriteria();

        Assert.Equal("Barva", Assert.Single(removed).Name);
        Assert.Equal(new[] { "Cena", "Kvalita" }, matrix.Criteria.Select(c => c.Name));
        Assert.All(matrix.Variants, v => Assert.False(v.HasCriterion(removed[0])));
    }

    [Fact]
    public void ScoringMethod_WeighsByShareOfScores()
    {
        var scoring = new ScoringMethod();
        scoring.AddCriterion(new Criterion("A", CriterionType.Cost), 2);
        scoring.AddCriterion(new Criterion("B", CriterionType.Cost), 3);
        scoring.AddCriterion(new Criterion("C", CriterionType.Benefit), 5);

        // Each weight is its score over the sum 2 + 3 + 5 = 10.
        Assert.Equal(new[] { 0.2, 0.3, 0.5 }, scoring.CalculateWeights().Select(c => c.Weight));
        // Scores outside 1 to 10 are refused, and a new Criterion object whose name is already
        // added is refused too, so duplicates are not found by reference.
        Assert.Throws<ArgumentOutOfRangeException>(() => scoring.AddCriterion(new Criterion("D", CriterionType.Cost), 11));
        Assert.Throws<ArgumentOutOfRangeException>(() => scoring.AddCriterion(new Criterion("E", CriterionType.Cost), 0));
        Assert.Throws<ArgumentException>(() => scoring.AddCriterion(new Criterion("A", CriterionType.Cost), 4));
    }

    [Fact]
    public void SaatyMethod_WeighsByGeometricMeansOfPairwiseRatios()
    {
        // Importances 5 and 2 give the pair the ratio 4, so the rows' geometric means are 2 and
        // 1/2 and the weights 0.8 and 0.2.
        var saaty = new SaatyMethod();
        saaty.AddCriterion(new Criterion("Důležité", CriterionType.Benefit), 5);
        saaty.AddCriterion(new Criterion("Méně důležité", CriterionType.Benefit), 2);

        var weights = saaty.CalculateWeights().ToDictionary(c => c.Name, c => c.Weight);

        Assert.Equal(0.8, weights["Důležité"], 10);
        Assert.Equal(0.2, weights["Méně důležité"], 10);

        // A third criterion as important as the first: the ratios 4, 1 and 1/4 give the weights
        // 4/9, 1/9 and 4/9.
        saaty.AddCriterion(new Criterion("Také důležité", CriterionType.Benefit), 5);
        // Weights are recomputed over all three criteria: the rows 1, 4, 1 and 1/4, 1, 1/4 and 1,
        // 4, 1 have products 4, 1/16 and 4, whose cube roots stand 4 : 1 : 4.
        weights = saaty.CalculateWeights().ToDictionary(c => c.Name, c => c.Weight);

        Assert.Equal(4.0 / 9, weights["Důležité"], 10);
        Assert.Equal(1.0 / 9, weights["Méně důležité"], 10);
        Assert.Equal(4.0 / 9, weights["Také důležité"], 10);
    }

    [Fact]
    public void VariantMatrix_ClonesCriteriaWithoutWeightAndRemovesItsOwnVariants()
    {
        var matrix = Matrix();
        matrix.AddCriterion(new Criterion("Bez váhy", CriterionType.Benefit));

        var clone = matrix.Clone();

        // Assert.Equal relies on the matrix's own equality, so the clone must compare equal to the
        // source, including the criterion added without a weight.
        Assert.Equal(matrix, clone);
        Assert.Contains(clone.Variants.First(), matrix.Variants.ToHashSet());
        // The matrix's own Variants collection is passed in, and every variant must go, with true
        // returned.
        Assert.True(matrix.RemoveVariants(matrix.Variants));
        Assert.Equal(0, matrix.VariantsCount);
    }
}
