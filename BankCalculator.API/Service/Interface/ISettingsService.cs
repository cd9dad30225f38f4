/*
 * Declares operations for reading and changing the selected decision-making method; both return
 * that method wrapped in a Response.
 */
using BankCalculator.API.Service.Communication;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using Response = BankCalculator.API.Service.Communication.Response<DecisionMakingSystem.DesicionMakingMethods.Result.DecisionMethodType>;

namespace BankCalculator.API.Service.Interface;

public interface ISettingsService
{
    Response SetDecisionMethod(DecisionMethodType decisionMethodType);

    Response GetDecisionMethod();
}
