/*
 * Reads appsettings.json from the application base directory into a Configuration object, and
 * writes a Configuration back over that same file as indented JSON.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace BankCalculator.API.Common.Settings
{
    public static class ConfigurationOperations
	{
        private static string FileName => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json");

        public static Configuration ReadConfiguration()
		{
            var fileContent = File.ReadAllText(FileName);

            return JsonConvert.DeserializeObject<Configuration>(fileContent);
        }

        /// <summary>
        /// Rewrites the whole file from the object, so any JSON property without a matching
        /// Configuration member is dropped on save.
        /// </summary>
        public static void SaveChanges(Configuration configuration)
        {
            var json = JsonConvert.SerializeObject(configuration, Formatting.Indented);
            File.WriteAllText(FileName, json);
        }
    }
}
