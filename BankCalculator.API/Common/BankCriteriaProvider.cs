/*
 * Maps five bank-level criteria (client count, balance sheet, net profit, start year and ATM
 * count) to Czech display names and to readers that pull each figure from a Bank. It also builds
 * the matching Criterion list for decision analysis, and the names are the keys that join the list
 * to the map.
 */
using System;
using DecisionMakingSystem.Model;
using System.Collections.Generic;
using BankCalculator.API.Domain;
using System.Linq.Expressions;

namespace BankCalculator.API.Common
{
    public static class BankCriteriaDescriptions
    {
        public static string NumberOfClientsInThousands { get; } = "Počet klientů v tisících";
        public static string BalanceSheetInBillions { get; } = "Bilanční suma v miliardách";
        public static string NetProfitInBillions { get; } = "Čistý zisk v miliardách";
        public static string OperatingSince { get; } = "Působení od roku";
        public static string NumberOfAtms { get; } = "Počet bankomatů v ČR";
    }

    public static class BankCriteriaProvider
	{
        /// <summary>
        /// Every criterion in GetBankCriteria has a reader here, so lookups for those names never
        /// reach the fallback.
        /// </summary>
        private static Dictionary<string, Expression<Func<Bank, double>>> _criteriaValuesBindings { get; } =
            new Dictionary<string, Expression<Func<Bank, double>>>()
            {
                { BankCriteriaDescriptions.NetProfitInBillions, c => c.NetProfitInBillions },
                { BankCriteriaDescriptions.BalanceSheetInBillions, c => c.BalanceSheetInBillions },
                { BankCriteriaDescriptions.OperatingSince, c => c.OperatingSince },
                { BankCriteriaDescriptions.NumberOfClientsInThousands, c => c.NumberOfClientsInThousands },
                { BankCriteriaDescriptions.NumberOfAtms, c => c.NumberOfAtms }
            };

        public static double GetCriterionValue(Criterion criterion, Bank bank) 
            => GetCriterionValue(criterion.Name, bank);

        /// <summary>
        /// Unlike the bank-account provider, an unknown name gives 0, not null. A known name used
        /// with the default null bank throws from the member access inside the lambda.
        /// </summary>
        public static double GetCriterionValue(string criterionDescription, Bank bank = null)
        {
            if (!_criteriaValuesBindings.TryGetValue(criterionDescription, out var valueFunction))
            {
                return 0;
            }

            return valueFunction.Compile().Invoke(bank);
        }

        /// <summary>
        /// OperatingSince is the only Cost criterion, so a later start year counts against a bank;
        /// the other four criteria are Benefit.
        /// </summary>
        public static List<Criterion> GetBankCriteria() =>
            new()
            {
                new(BankCriteriaDescriptions.NumberOfClientsInThousands, CriterionType.Benefit),
                new(BankCriteriaDescriptions.BalanceSheetInBillions, CriterionType.Benefit),
                new(BankCriteriaDescriptions.NetProfitInBillions, CriterionType.Benefit),
                new(BankCriteriaDescriptions.OperatingSince, CriterionType.Cost),
                new(BankCriteriaDescriptions.NumberOfAtms, CriterionType.Benefit)
            };
    }
}
