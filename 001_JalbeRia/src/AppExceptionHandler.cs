using System;
using JaldeNia.Logging;

namespace JalbeRia
{
	/// <summary>
	/// Reports an exception that a UI action caught: it is logged and shown in ExceptionDialog with an OK button.
	/// </summary>
	internal static class AppExceptionHandler
	{
		public static void HandleException(Exception ex)
		{
			LogWriter.Instance.WriteToLog(ex.ToString(), LogLevel.Error);

			using (var dialog = new ExceptionDialog())
			{
				dialog.Buttons = ExceptionDialogButtons.OK;
				dialog.Exception = ex;
				dialog.ShowDialog();
			}
		}
	}
}
