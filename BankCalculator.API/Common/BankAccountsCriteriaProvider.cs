/*
 * Maps each bank-account criterion used in decision analysis to a Czech display name. Each name
 * also maps to a reader that pulls the matching number out of a BankAccount, and to a reader that
 * pulls the matching rating out of a BankAccountCriteriaRatingsDto. The display name is the join
 * key throughout: GetBankAccountsCriteria builds Criterion objects named with these strings, and
 * the lookup methods take a Criterion's Name, or the raw string, and find the expression stored
 * under it. Both tables are static, built once and only read afterwards. Each successful lookup
 * compiles its stored expression before running it.
 */
using System;
using DecisionMakingSystem.Model;
using System.Collections.Generic;
using BankCalculator.API.Domain;
using System.Linq.Expressions;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;

namespace BankCalculator.API.Common
{
    /// <summary>
    /// Each string serves as display text and as a dictionary key. Keys are matched exactly and
    /// case-sensitively by the default string comparer, so the tables below stay in step only
    /// because they all read these properties rather than repeating the text.
    /// </summary>
    public static class BankAccountCriteriaDescriptions
    {
        /// <summary>
        /// BankReliabilityIndex appears in the ratings map and in the criteria list but has no
        /// entry in the value map, so GetCriterionValue returns null for it.
        /// </summary>
        public static string BankReliabilityIndex { get; } = "Index spolehlivosti banky";
        public static string Internetbanking { get; } = "Internetové bankovnictví";
        public static string InterestRate { get; } = "Úroková míra";
        public static string AccountCreation { get; } = "Poplatek za založení účtu";
        public static string AccountManagement { get; } = "Poplatek za vedení účtu";
        public static string AtmWithdrawal { get; } = "Poplatek za výběr z bankomatu";
        public static string AtmWithdrawalAbroad { get; } = "Poplatek za výběr z bankomatu v zahraničí";
        public static string WithdrawalFromOtherBanksAtm { get; } = "Poplatek za výběr z bankomatu cizí banky";
        public static string WithdrawalFromOtherBanksAtmAbroad { get; } = "Poplatek za výběr z bankomatu cizí banky v zahraničí";
        public static string OfficeWithdrawal { get; } = "Poplatek za výběr na pobočce";
        public static string AtmBalanceInquiry { get; } = "Dotaz na zůstatek na účtu z bankomatu";
        public static string OtherBanksAtmBalanceInquiry { get; } = "Dotaz na zůstatek na účtu z bankomatu cizí banky";
        public static string InformativeSms { get; } = "Poplatek za informační SMS";
        public static string ElectronicalAccountStatement { get; } = "Poplatek za výpis z účtu elektronicky";
        public static string PostAccountStatement { get; } = "Poplatek za výpis z účtu poštou";
        public static string OutgoingPaymentInternet { get; } = "Poplatek za odchozí platbu odeslanou přes Internet";
        public static string OutgoingPaymentOffice { get; } = "Poplatek za odchozí platbu odeslanou z pobočky";
        public static string EstablishmentOfStandingOrderInternet { get; } = "Poplatek za zřízení trvalé platby přes Internet";
        public static string ExecutionOfStandingOrderInternet { get; } = "Poplatek za provedení trvalé platby přes Internet";
        public static string EstablishmentOfStandingOrderOffice { get; } = "Poplatek za zřízení trvalé platby na pobočce";
        public static string ExecutionOfStandingOrderOffice { get; } = "Poplatek za provedení trvalé platby na pobočce";
    }

    /// <summary>
    /// Adding a criterion means adding its description, an entry in GetBankAccountsCriteria and an
    /// entry in each map that should read it; a name left out of a map falls back to null or 1.
    /// </summary>
    public static class BankAccountsCriteriaProvider
    {
        private static Dictionary<string, Expression<Func<BankAccount, double?>>> _criteriaValuesBindings { get; } =
            new Dictionary<string, Expression<Func<BankAccount, double?>>>()
            {
                { BankAccountCriteriaDescriptions.Internetbanking, c => Convert.ToDouble(c.HasInternetbanking) },
                { BankAccountCriteriaDescriptions.InterestRate, c => c.InterestRate },
                { BankAccountCriteriaDescriptions.AccountCreation, c => c.AccountManagementFees.AccountCreationFee },
                { BankAccountCriteriaDescriptions.AccountManagement, c => c.AccountManagementFees.AccountManagementFee },
                { BankAccountCriteriaDescriptions.AtmWithdrawal, c => c.AccountWithdrawalFees.AtmWithdrawalFee },
                { BankAccountCriteriaDescriptions.AtmWithdrawalAbroad, c => c.AccountWithdrawalFees.AtmWithdrawalAbroadFee },
                { BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtm, c => c.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee },
                { BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtmAbroad, c => c.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee },
                { BankAccountCriteriaDescriptions.OfficeWithdrawal, c => c.AccountWithdrawalFees.OfficeWithdrawalFee },
                { BankAccountCriteriaDescriptions.AtmBalanceInquiry, c => c.AccountInfoFees.AtmBalanceInquiryFee },
                { BankAccountCriteriaDescriptions.OtherBanksAtmBalanceInquiry, c => c.AccountInfoFees.OtherBanksAtmBalanceInquiryFee },
                { BankAccountCriteriaDescriptions.InformativeSms, c => c.AccountInfoFees.InformativeSmsFee },
                { BankAccountCriteriaDescriptions.ElectronicalAccountStatement, c => c.AccountInfoFees.ElectronicalAccountStatementFee },
                { BankAccountCriteriaDescriptions.PostAccountStatement, c => c.AccountInfoFees.PostAccountStatementFee },
                { BankAccountCriteriaDescriptions.OutgoingPaymentInternet, c => c.AccountPaymentFees.OutgoingPaymentInternetFee },
                { BankAccountCriteriaDescriptions.OutgoingPaymentOffice, c => c.AccountPaymentFees.OutgoingPaymentOfficeFee },
                { BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderInternet, c => c.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee },
                { BankAccountCriteriaDescriptions.ExecutionOfStandingOrderInternet, c => c.AccountPaymentFees.ExecutionOfStandingOrderInternetFee },
                { BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderOffice, c => c.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee },
                { BankAccountCriteriaDescriptions.ExecutionOfStandingOrderOffice, c => c.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee }
            };

        /// <summary>
        /// Rating readers cover all 21 names in the criteria list, BankReliabilityIndex included.
        /// Their results are plain double, unlike the nullable values above, and they read the
        /// DTO's own nested fee groups.
        /// </summary>
        private static Dictionary<string, Expression<Func<BankAccountCriteriaRatingsDto, double>>> _criteriaRatingsBindings { get; } =
            new Dictionary<string, Expression<Func<BankAccountCriteriaRatingsDto, double>>>()
            {
                { BankAccountCriteriaDescriptions.InterestRate, c => c.InterestRate },
                { BankAccountCriteriaDescriptions.Internetbanking, c => c.Internetbanking },
                { BankAccountCriteriaDescriptions.BankReliabilityIndex, c => c.BankReliabilityIndex },
                { BankAccountCriteriaDescriptions.AccountCreation, c => c.AccountManagementFees.AccountCreationFee },
                { BankAccountCriteriaDescriptions.AccountManagement, c => c.AccountManagementFees.AccountManagementFee },
                { BankAccountCriteriaDescriptions.AtmWithdrawal, c => c.AccountWithdrawalFees.AtmWithdrawalFee },
                { BankAccountCriteriaDescriptions.AtmWithdrawalAbroad, c => c.AccountWithdrawalFees.AtmWithdrawalAbroadFee },
                { BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtm, c => c.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmFee },
                { BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtmAbroad, c => c.AccountWithdrawalFees.WithdrawalFromOtherBanksAtmAbroadFee },
                { BankAccountCriteriaDescriptions.OfficeWithdrawal, c => c.AccountWithdrawalFees.OfficeWithdrawalFee },
                { BankAccountCriteriaDescriptions.AtmBalanceInquiry, c => c.AccountInfoFees.AtmBalanceInquiryFee },
                { BankAccountCriteriaDescriptions.OtherBanksAtmBalanceInquiry, c => c.AccountInfoFees.OtherBanksAtmBalanceInquiryFee },
                { BankAccountCriteriaDescriptions.InformativeSms, c => c.AccountInfoFees.InformativeSmsFee },
                { BankAccountCriteriaDescriptions.ElectronicalAccountStatement, c => c.AccountInfoFees.ElectronicalAccountStatementFee },
                { BankAccountCriteriaDescriptions.PostAccountStatement, c => c.AccountInfoFees.PostAccountStatementFee },
                { BankAccountCriteriaDescriptions.OutgoingPaymentInternet, c => c.AccountPaymentFees.OutgoingPaymentInternetFee },
                { BankAccountCriteriaDescriptions.OutgoingPaymentOffice, c => c.AccountPaymentFees.OutgoingPaymentOfficeFee },
                { BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderInternet, c => c.AccountPaymentFees.EstablishmentOfStandingOrderInternetFee },
                { BankAccountCriteriaDescriptions.ExecutionOfStandingOrderInternet, c => c.AccountPaymentFees.ExecutionOfStandingOrderInternetFee },
                { BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderOffice, c => c.AccountPaymentFees.EstablishmentOfStandingOrderOfficeFee },
                { BankAccountCriteriaDescriptions.ExecutionOfStandingOrderOffice, c => c.AccountPaymentFees.ExecutionOfStandingOrderOfficeFee }
            };

        /// <summary>
        /// Looks up by the criterion's Name; a null criterion throws NullReferenceException before
        /// any lookup happens.
        /// </summary>
        public static double? GetCriterionValue(Criterion criterion, BankAccount bankAccount)
            => GetCriterionValue(criterion.Name, bankAccount);

        /// <summary>
        /// The default null account only works on the unknown-name path, which returns before
        /// touching the account. A known name run against a null account throws from the member
        /// access inside the lambda, and a null name makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public static double? GetCriterionValue(string criterionDescription, BankAccount bankAccount = null)
        {
            // Unknown names, BankReliabilityIndex among them, give null rather than an exception,
            // so callers see the same null as for a missing fee value.
            if (!_criteriaValuesBindings.TryGetValue(criterionDescription, out var valueFunction))
            {
                return null;
            }

            // Compiles the expression tree into a delegate on every call, then invokes it; for
            // example, looking up the InterestRate name returns bankAccount.InterestRate as a
            // double?.
            return valueFunction.Compile().Invoke(bankAccount);
        }

        /// <summary>
        /// Returns the DTO's rating for the criterion's name and falls back to 1 when the ratings
        /// map has no entry. Every name produced by GetBankAccountsCriteria has an entry, so the
        /// fallback only applies to other names.
        /// </summary>
        public static double GetCriterionRating(Criterion criterion, BankAccountCriteriaRatingsDto ratings)
        {
            if (!_criteriaRatingsBindings.TryGetValue(criterion.Name, out var ratingFunction))
            {
                return 1;
            }

            // Uses the same compile-then-invoke step as the value lookup; a null ratings DTO or a
            // null nested fee group throws NullReferenceException.
            return ratingFunction.Compile().Invoke(ratings);
        }

        /// <summary>
        /// Builds a new list on each call, so a caller can change it without affecting others.
        /// Reliability, internet banking and interest rate are Benefit criteria, and the other 18
        /// fee criteria are Cost, giving 21 in all. Each name here needs a rating entry, or its
        /// rating quietly becomes 1.
        /// </summary>
        public static List<Criterion> GetBankAccountsCriteria()
            => new()
            {
                new(BankAccountCriteriaDescriptions.BankReliabilityIndex, CriterionType.Benefit),
                new(BankAccountCriteriaDescriptions.Internetbanking, CriterionType.Benefit),
                new(BankAccountCriteriaDescriptions.InterestRate, CriterionType.Benefit),
                new(BankAccountCriteriaDescriptions.AccountCreation, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.AccountManagement, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.AtmWithdrawal, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.AtmWithdrawalAbroad, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtm, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.WithdrawalFromOtherBanksAtmAbroad, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.OfficeWithdrawal, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.AtmBalanceInquiry, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.OtherBanksAtmBalanceInquiry, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.InformativeSms, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.ElectronicalAccountStatement, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.PostAccountStatement, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.OutgoingPaymentInternet, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.OutgoingPaymentOffice, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderInternet, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.ExecutionOfStandingOrderInternet, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.EstablishmentOfStandingOrderOffice, CriterionType.Cost),
                new(BankAccountCriteriaDescriptions.ExecutionOfStandingOrderOffice, CriterionType.Cost),
            };
    }
}
