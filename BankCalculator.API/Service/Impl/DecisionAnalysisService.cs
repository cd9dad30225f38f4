/*
 * Ranks bank accounts against a user's requirements with multi-criteria decision analysis.
 * Criterion weights come from the user's ratings through a scoring method. A separate weighted-sum
 * pass over all banks, rating every bank criterion equally, gives each bank a reliability index,
 * and each account then carries that index as one more criterion. Accounts of the requested type
 * have null fees filled from the repository's worst-values account before they become variants.
 * The decision method named in the configuration ranks them, and the ranked variants are mapped
 * back to the account objects they wrap.
 */
using AutoMapper;
using BankCalculator.API.Common;
using BankCalculator.API.Common.Settings;
using BankCalculator.API.Domain;
using BankCalculator.API.Service.Communication;
using BankCalculator.API.Service.Interface;
using BankCalculator.API.UnitOfWork;
using BankCalculator.Shared.DTOs.BankAccount;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;
using DecisionMakingSystem.DesicionMakingMethods;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using DecisionMakingSystem.DesicionMakingMethods.Result.VariantEvaluation;
using DecisionMakingSystem.Model;
using DecisionMakingSystem.WeightsCalculation;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Serilog;
using Swashbuckle.AspNetCore.Swagger;

namespace BankCalculator.API.Service.Impl
{
    public class DecisionAnalysisService : IDecisionAnalysisService
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly ILogger<DecisionAnalysisService> _logger;
        public DecisionAnalysisService(IUnitOfWork unitOfWork, ILogger<DecisionAnalysisService> logger)
        {
            _unitOfWork = unitOfWork;
            _logger = logger;
        }

        /// <summary>
        /// Exceptions from repositories, providers or the decision method are not caught here, so
        /// they propagate instead of producing a failed Response. Every Response returned is a
        /// success, possibly holding an empty list when no account matches the requested type.
        /// </summary>
        public Response<List<RankedBankAccount>> RankBankAccounts(BankAccountRequirementsDto requirements)
        {
            //Get and weigh criteria
            List<Criterion> bankAccountsCriteria = BankAccountsCriteriaProvider.GetBankAccountsCriteria();
            // The weighted list replaces the provider's list, and both the matrix and each variant
            // take their criteria from it, so weights must be set before the conversion step.
            bankAccountsCriteria = CalculateCriterionWeights(bankAccountsCriteria, requirements.CriteriaRatings);
            _logger.LogInformation("Weighted criteria: {@Criteria}", bankAccountsCriteria);

            //We created variants from bank accounts and we set theirs evaluation based on bank account attributes = Those will be our M1..n
            //Additionally, we will also calculate bank reliability indexes, which will be included in each bank account as an criterion (all bank accounts from the same bank will have the same value)
            List<Bank> allBanks = _unitOfWork.BankRepository.GetAll().ToList();
            // Indexes are computed over every bank, not only banks owning accounts of the
            // requested type, so a bank's index does not depend on that filter.
            List<KeyValuePair<Bank, double>> bankReliabilityIndexes = CalculateBankReliabilityIndexes(allBanks);
            List<BankAccount> basicBankAccounts = GetBankAccounts(requirements.RequiredBankAccountType);
            List<Variant<BankAccount>> variants = ConvertBankAccountsToVariants(basicBankAccounts, bankReliabilityIndexes, bankAccountsCriteria);

            //Finally, process with specified decision system
            VariantMatrix<BankAccount> variantMatrix = new();
            variantMatrix.AddCriteria(bankAccountsCriteria);
            variantMatrix.AddVariants(variants);
            // The method is read through ConfigurationOperations on each call, the same source
            // SettingsService writes to.
            DecisionMethodType decisionMethodType = ConfigurationOperations.ReadConfiguration().DecisionAnalysis.DecisionMethodType;
            List<RankedVariant<BankAccount>> result = DecisionMethodProcessor<BankAccount>.Process(variantMatrix, decisionMethodType);
            _logger.LogInformation("Decision result: {@DecisionResult}", result);

            //Convert result to more user-friendly format
            List<RankedBankAccount> res = new List<RankedBankAccount>();
            foreach(RankedVariant<BankAccount> rankedVariant in result)
            {
                // Each variant was built with the account object itself as identifier, so the
                // comparison finds the account it came from; First throws
                // InvalidOperationException if nothing matches. The output keeps the order of the
                // decision method's result.
                res.Add(new RankedBankAccount()
                {
                    Rank = rankedVariant.Rank,
                    BankAccount = basicBankAccounts.First(a => a == rankedVariant.Variant.Identifier),
                });
            }

            //Done!
            return new Response<List<RankedBankAccount>>(res);
        }

        /// <summary>
        /// Maps the requested account type to a repository query; an enum value without a case
        /// returns an empty list, which leads to an empty ranking.
        /// </summary>
        private List<BankAccount> GetBankAccounts(AcceptableBankAccountType acceptableBankAccountType)
        {
            switch (acceptableBankAccountType)
            {
                case AcceptableBankAccountType.All:
                    return _unitOfWork.BankAccountRepository.GetAll().ToList();
                case AcceptableBankAccountType.Current:
                    return _unitOfWork.BankAccountRepository.GetByBankAccountType(BankAccountType.Current);
                case AcceptableBankAccountType.Student:
                    return _unitOfWork.BankAccountRepository.GetByBankAccountType(BankAccountType.Student);
                default:
                    return new();
            }
        }

        /// <summary>
        /// Feeds each criterion, with the user's rating for it cast to int, into one ScoringMethod
        /// and returns the criteria with the weights it calculates.
        /// </summary>
        private List<Criterion> CalculateCriterionWeights(List<Criterion> criteria, BankAccountCriteriaRatingsDto ratings)
        {
            ScoringMethod scoringMethod = new ScoringMethod();
            foreach (Criterion criterion in criteria)
            {
                int rating = (int)BankAccountsCriteriaProvider.GetCriterionRating(criterion, ratings);
                scoringMethod.AddCriterion(criterion, rating);
            }
            return scoringMethod.CalculateWeights();
        }

        /// <summary>
        /// Builds one variant per account, identified by the account object, with one value per
        /// weighted criterion in criteria order.
        /// </summary>
        private List<Variant<BankAccount>> ConvertBankAccountsToVariants(List<BankAccount> bankAccounts, List<KeyValuePair<Bank, double>> bankReliabilityIndexes, List<Criterion> criteria)
        {
            BankAccount worstPossibleAccount = _unitOfWork.BankAccountRepository.GetBankAccountWithWorstValues();
            // The fill runs before the loop because each criterion value below is unwrapped with
            // .Value, which throws InvalidOperationException whenever the provider returns null.
            FillMissingValues(bankAccounts, worstPossibleAccount);

            List<Variant<BankAccount>> variants = new();
            foreach (BankAccount bankAccount in bankAccounts)
            {
                Variant<BankAccount> variant = new(bankAccount);
                foreach (Criterion criterion in criteria)
                {
                    //If criterion is the bank reliability index, take it from our pre-calculated values
                    if (criterion.Name.Equals(BankAccountCriteriaDescriptions.BankReliabilityIndex))
                    {
                        // List.Find returns default(KeyValuePair) when no index exists for the
                        // account's bank, so such an account gets a reliability index of 0 rather
                        // than an error.
                        double bankReliabilityIndex = bankReliabilityIndexes.Find(b => b.Key.Id == bankAccount.BankId).Value;
                        // A fresh Benefit criterion keeps the weight from the scoring step, so
                        // this entry is treated as higher-is-better whatever type the provider
                        // declared for it.
                        variant.AddCriterion(new Criterion(BankAccountCriteriaDescriptions.BankReliabilityIndex, CriterionType.Benefit, criterion.Weight), bankReliabilityIndex);
                    }
                    //Otherwise find attribute with correct name and return it's value
                    else
                    {
                        double? criterionValue = BankAccountsCriteriaProvider.GetCriterionValue(criterion, bankAccount);
                        variant.AddCriterion(criterion, criterionValue.Value);
                    }
                }
                variants.Add(variant);
            }

            return variants;
        }

        /// <summary>
        /// Replaces only null fee fields, in place on the account objects, with the matching field
        /// of the worst-values account; fees already set, including 0, stay. For example, a null
        /// AtmWithdrawalFee becomes 40 when the worst account holds 40, while a stored 0 remains 0.
        /// If the worst account's field is itself null, the field stays null.
        /// </summary>
        private static void FillMissingValues(List<BankAccount> bankAccounts, BankAccount worstPossibleAccount)
        {
            foreach (BankAccount bankAccount in bankAccounts)
            {
                AccountInfoFees infoFees = bankAccount.AccountInfoFees;
                infoFees.AtmBalanceInquiryFee ??= worstPossibleAccount.AccountInfoFees.AtmBalanceInquiryFee;
                infoFees.OtherBanksAtmBalanceInquiryFee ??= worstPossibleAccount.AccountInfoFees.OtherBanksAtmBalanceInquiryFee;
                infoFees.ElectronicalAccountStatementFee ??= worstPossibleAccount.AccountInfoFees.ElectronicalAccountStatementFee;
                infoFees.PostAccountStatementFee ??= worstPossibleAccount.AccountInfoFees.PostAccountStatementFee;
                infoFees.InformativeSmsFee ??= worstPossibleAccount.AccountInfoFees.InformativeSmsFee;

                AccountManagementFees managementFees = bankAccount.AccountManagementFees;
                managementFees.AccountManagementFee ??= worstPossibleAccount.AccountManagementFees.AccountManagementFee;
                managementFees.AccountCreationFee ??= worstPossibleAccount.AccountManagementFees.AccountCreationFee;

                AccountPaymentFees paymentFees = bankAccount.AccountPaymentFees;
                paymentFees.EstablishmentOfStandingOrderInternetFee ??= worstPossibleAccount.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee;
                paymentFees.EstablishmentOfStandingOrderOfficeFee ??= worstPossibleAccount.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee;
                paymentFees.ExecutionOfStandingOrderInternetFee ??= worstPossibleAccount.AccountPaymentFees.ExecutionOfStandingOrderInternetFee;
                paymentFees.ExecutionOfStandingOrderOfficeFee ??= worstPossibleAccount.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee;
                paymentFees.OutgoingPaymentInternetFee ??= worstPossibleAccount.AccountPaymentFees.OutgoingPaymentInternetFee;
                paymentFees.OutgoingPaymentOfficeFee ??= worstPossibleAccount.AccountPaymentFees.OutgoingPaymentOfficeFee;

                AccountWithdrawalFees withdrawalFees = bankAccount.AccountWithdrawalFees;
                withdrawalFees.AtmWithdrawalFee ??= worstPossibleAccount.AccountWithdrawalFees.AtmWithdrawalFee;
                withdrawalFees.AtmWithdrawalAbroadFee ??= worstPossibleAccount.AccountWithdrawalFees.AtmWithdrawalAbroadFee;
                withdrawalFees.WithdrawalFromOtherBanksAtmFee ??= worstPossibleAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee;
                withdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee ??= worstPossibleAccount.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee;
                withdrawalFees.OfficeWithdrawalFee ??= worstPossibleAccount.AccountWithdrawalFees.OfficeWithdrawalFee;
            }
        }

        /// <summary>
        /// Turns the bank criteria into one index per bank. Every criterion gets rating 1, so
        /// ScoringMethod weighs them from equal ratings. Each bank becomes a variant keyed by its
        /// Id, and the weighted-sum evaluation of each variant is paired with its bank.
        /// </summary>
        private List<KeyValuePair<Bank, double>> CalculateBankReliabilityIndexes(List<Bank> banks)
        {
            //Get criteria and their weights
            List<Criterion> bankReliabilityCriteria = BankCriteriaProvider.GetBankCriteria();

            ScoringMethod scoringMethod = new();
            foreach (Criterion criterion in bankReliabilityCriteria)
            {
                scoringMethod.AddCriterion(criterion, 1);
            }
            bankReliabilityCriteria = scoringMethod.CalculateWeights();

            //Create copies of each bank as variant
            VariantMatrix<int> variantMatrix = new();
            variantMatrix.AddCriteria(bankReliabilityCriteria);
            foreach (Bank bank in banks)
            {
                Variant<int> variant = new(bank.Id);
                foreach (Criterion criterion in bankReliabilityCriteria)
                {
                    variant.AddCriterion(criterion, BankCriteriaProvider.GetCriterionValue(criterion, bank));
                }
                variantMatrix.AddVariant(variant);
            }

            //Process by weighted sum and return result - these are our bank reliability indexes
            //Criteria equal for every bank are removed first, as the weighted sum would divide by zero on them
            variantMatrix.RemoveUnsitisfiedCriteria();
            WeightedSumMethod<int> weightedSumMethod = new();
            // Only VariantEvaluations is used; each entry's Evaluation becomes the bank's
            // reliability index.
            List<RankedVariant<int>> result = weightedSumMethod.Process(variantMatrix).VariantEvaluations;
            
            //Convert result to simple list of banks and their reliability indexes
            List<KeyValuePair<Bank, double>> res = new();
            foreach (RankedVariant<int> rankedBank in result)
            {
                // Looks the bank up by the Id the variant carries; the variants were made from
                // this same list, so each lookup finds its bank.
                Bank bank = banks.Find(b => b.Id == rankedBank.Variant.Identifier);
                res.Add(new KeyValuePair<Bank, double>(bank, rankedBank.Evaluation));
            }
            return res;
        }
    }
}
