using System;
using System.Collections.Generic;
using System.IO;

namespace DataAccessLayer.Config
{
    public class MasterConfig
    {
        private Dictionary<string, string> _config = null;

        public MasterConfig()
        {
            _config = new Dictionary<string, string>();
            // The file is read in the constructor, so a missing or unreadable MasterConfigPath
            // makes construction throw.
            ReadFile();
        }

        /// <summary>
        /// Returns null for an unknown key rather than throwing.
        /// </summary>
        public string Get(string propertyName)
        {
            if (_config.ContainsKey(propertyName))
            {
                return _config[propertyName];
            }
            else
                return null;
        }

        // Reads the shared configuration file
        private void ReadFile()
        {

            string filePath = Properties.Settings.Default.MasterConfigPath;
            string[] lines = File.ReadAllLines(filePath);

            foreach (string line in lines)
            {

                // Do not take into account empty line on comment line
                if (line.StartsWith("#") || line.StartsWith("\t") || line.StartsWith("\n") || line.StartsWith("\r") || line == "")
                {
                    continue;
                }

                // Split the line and trim the values
                string[] split = line.Split(new[] { '=' }, 2);
                // Lines without '=' are skipped. The limit of 2 keeps later '=' in the value:
                // "a=b=c" gives key "a" and value "b=c".
                if (split.Length < 2) continue;
                string clé = split[0].Trim();
                // Every double quote is removed, including ones inside the value.
                string valeur = split[1].Trim().Replace("\"", "");

                // Event if there is a misspelling in the config file, we do not want to get killed
                if (!_config.ContainsKey(clé))
                {
                    // The first occurrence of a key wins; a later duplicate is ignored instead of
                    // making Add throw.
                    _config.Add(clé, valeur);
                }
            }
        }
    }
}
