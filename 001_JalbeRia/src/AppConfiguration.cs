using System;
using System.Collections.Generic;

namespace JalbeRia
{
	/// <summary>
	/// The settings of the configuration file, by key. Settings that the program does not know are kept as they are.
	/// </summary>
	public class AppConfiguration
	{
		public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public string OpenAiApiKey
		{
			get => GetValue("openai-api-key");
			set => Settings["openai-api-key"] = value;
		}

		/// <summary>
		/// The address of the update server that the update check asks; null for the program's own.
		/// </summary>
		public string VersionCheckUrl
		{
			get => GetValue("version-check-url");
			set => Settings["version-check-url"] = value;
		}

		private string GetValue(string key)
		{
			return Settings.TryGetValue(key, out string value) ? value : null;
		}
	}
}
