using System;
using System.IO;
using System.Linq;
using System.Text;

namespace JalbeRia
{
	/// <summary>
	/// Reads and writes the configuration file: a plain text file in the user's application-data folder,
	/// one "key=value" setting a line. Empty lines and lines that start with '#' are skipped.
	/// </summary>
	public class AppConfigurationManager
	{
		public static string ConfigurationFilePath => Path.Combine(AppHelpers.GetAppDataFolderPath(), "settings.cfg");

		/// <summary>
		/// Reads the configuration. A missing file gives an empty configuration; a file that can't be read gives an
		/// empty configuration with exceptionOccurred set.
		/// </summary>
		public AppConfiguration ReadFromConfigurationFile(out bool exceptionOccurred)
		{
			exceptionOccurred = false;
			var configuration = new AppConfiguration();
			try
			{
				if (File.Exists(ConfigurationFilePath))
				{
					foreach (string line in File.ReadAllLines(ConfigurationFilePath, Encoding.UTF8))
					{
						int separator = line.IndexOf('=');
						if (separator > 0 && !line.StartsWith("#"))
						{
							configuration.Settings[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
						}
					}
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				exceptionOccurred = true;
			}
			return configuration;
		}

		public bool WriteToConfigurationFile(AppConfiguration configuration)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationFilePath));
				File.WriteAllLines(ConfigurationFilePath, configuration.Settings.Select(x => $"{x.Key}={x.Value}"), Encoding.UTF8);
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
