/*
 * Reads and changes the decision method stored in the application configuration and wraps any
 * exception in a failed Response; DecisionAnalysisService reads the same setting for every
 * ranking.
 */
using BankCalculator.API.Common.Settings;
using BankCalculator.API.Service.Communication;
using BankCalculator.API.Service.Interface;
using DecisionMakingSystem.DesicionMakingMethods.Result;
using System;

namespace BankCalculator.API.Service.Impl
{
    public class SettingsService : ISettingsService
    {
        public Response<DecisionMethodType> GetDecisionMethod()
        {
            try
            {
                Configuration configuration = ConfigurationOperations.ReadConfiguration();
                return new Response<DecisionMethodType>(configuration.DecisionAnalysis.DecisionMethodType);
            }
            catch (Exception e)
            {
                return new Response<DecisionMethodType>(e);
            }
        }

        public Response<DecisionMethodType> SetDecisionMethod(DecisionMethodType decisionMethodType)
        {
            try
            {
                // The whole configuration is read, one field changed and all of it saved back, so
                // other settings keep the values just read; the Response echoes the saved method.
                Configuration configuration = ConfigurationOperations.ReadConfiguration();
                configuration.DecisionAnalysis.DecisionMethodType = decisionMethodType;
                ConfigurationOperations.SaveChanges(configuration);
                return new Response<DecisionMethodType>(decisionMethodType);
            }
            catch (Exception e)
            {
                return new Response<DecisionMethodType>(e);
            }
        }
    }
}
