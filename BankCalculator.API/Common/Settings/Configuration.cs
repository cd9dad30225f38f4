using DecisionMakingSystem.DesicionMakingMethods.Result;

namespace BankCalculator.API.Common.Settings
{
    /// <summary>
    /// Mirrors the layout of appsettings.json. Property names must match the JSON keys for
    /// deserialization to fill them.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Serilog's own section, kept as read so that SaveChanges writes it back unchanged.
        /// </summary>
        public object Serilog { get; set; }
        public Logging Logging { get; set; }
        public string AllowedHosts { get; set; }
        public Connectionstrings ConnectionStrings { get; set; }
        public Security Security { get; set; }
        public MailServer MailServer { get; set; }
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
        public string Dev { get; set; }
    }

    public class Security
    {
        public string Secret { get; set; }
    }

    /// <summary>
    /// The SMTP server that password reset e-mails are sent through.
    /// </summary>
    public class MailServer
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public bool EnableSsl { get; set; }
        /// <summary>
        /// Host and port of the front end that the links in the e-mails point at.
        /// </summary>
        public string LinkHost { get; set; }
    }

}
