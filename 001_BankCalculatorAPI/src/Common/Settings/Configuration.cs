using DecisionMakingSystem.DesicionMakingMethods.Result;

namespace BankCalculator.API.Common.Settings
{
    /// <summary>
    /// Mirrors the layout of appsettings.json. Property names must match the JSON keys for
    /// deserialization to fill them.
    /// </summary>
    public class Configuration
    {
        public Logging Logging { get; set; }
        public string AllowedHosts { get; set; }
        public Connectionstrings ConnectionStrings { get; set; }
        public Security Security { get; set; }
        public DecisionAnalysis DecisionAnalysis { get; set; }
        /// <summary>
        /// When this is true, the database connection string is presumably not needed.
        /// </summary>
        public bool UseInMemoryDatabase { get; set; }
    }

    public class DecisionAnalysis
    {
        /// <summary>
        /// Selects which decision-making method is used for ranking.
        /// </summary>
        public DecisionMethodType DecisionMethodType { get; set; }
    }

    public class Logging
    {
        public Loglevel LogLevel { get; set; }
    }

    public class Loglevel
    {
        public string Default { get; set; }
    }

    public class Connectionstrings
    {
        public string DevConnection { get; set; }
    }

    public class Security
    {
        public string Secret { get; set; }
    }

}
