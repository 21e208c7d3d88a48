// Stand-in for the companion program: the separate program that owns the system-wide keyboard
// shortcuts and inserts prompts into other programs. It can't be had here, so this class takes
// the program's requests to it and only records them: in Requests, and one line each in the file
// that RecordFilePath names (companion-requests.txt in the temporary folder, unless the
// COMPANION_STANDIN_RECORD variable names another).
using System;
using System.Collections.Generic;
using System.IO;

namespace JalbeRia
{
	public static class CompanionAppHelpers
	{
		private static readonly List<string> _requests = new List<string>();

		/// <summary>
		/// The requests received so far, oldest first, as "ReloadPrompts" or "InsertPrompt: path".
		/// </summary>
		public static IReadOnlyList<string> Requests
		{
			get { return _requests; }
		}

		public static string RecordFilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("COMPANION_STANDIN_RECORD");
				return string.IsNullOrEmpty(path) ? Path.Combine(Path.GetTempPath(), "companion-requests.txt") : path;
			}
		}

		public static void RequestCompanionToReloadBuiltinShortcuts()
		{
			Record("ReloadBuiltinShortcuts");
		}

		public static void RequestCompanionToReloadPrompts()
		{
			Record("ReloadPrompts");
		}

		public static void RequestCompanionToInsertPrompt(string promptPath)
		{
			Record("InsertPrompt: " + promptPath);
		}

		private static void Record(string request)
		{
			_requests.Add(request);
			try
			{
				File.AppendAllText(RecordFilePath, DateTime.Now.ToString("s") + " " + request + Environment.NewLine);
			}
			catch (IOException)
			{
			}
		}
	}
}
