/*
 * Declares the ranking of bank accounts against a user's stated requirements, returning a Response
 * with the accounts paired with their ranks.
 */
using BankCalculator.API.Service.Communication;
using System.Collections.Generic;
using BankCalculator.API.Common;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;

namespace BankCalculator.API.Service.Interface
{
    public interface IDecisionAnalysisService
    {
        Response<List<RankedBankAccount>> RankBankAccounts(BankAccountRequirementsDto requirements);
    }
}
