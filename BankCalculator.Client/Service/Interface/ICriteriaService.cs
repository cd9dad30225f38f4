/*
 * Declares two ways to get the same importance-score result: from criteria the user entered by
 * hand, or from a chosen person category.
 */
using BankCalculator.Client.FormData;
using BankCalculator.Shared.DTOs.BankAccount.BankAccountEvaluation;

namespace BankCalculator.Client.Service.Interface;

public interface ICriteriaService
{
    public BankAccountRequirementsDto GetImportanceScores(ManuallySpecifiedCriteria manuallySpecifiedCriteria);
    public BankAccountRequirementsDto GetImportanceScores(PersonCategory personCategory);
}
