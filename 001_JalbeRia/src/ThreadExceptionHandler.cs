/*
 * Logs an unhandled UI-thread exception, shows it in an exception dialog with Abort and Ignore
 * buttons, and exits the application only when the user picks Abort. If logging or the dialog
 * throws, that failure is logged and reported in a message box before exiting.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using JalbeRia.Properties;
using JaldeNia.Logging;

namespace JalbeRia
{
	internal class ThreadExceptionHandler
	{
		public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				LogWriter.Instance.WriteToLog(e.Exception.ToString(), LogLevel.Error);

				DialogResult dr = ShowThreadExceptionDialog(e.Exception);
				if (dr == DialogResult.Abort)
				{
					Application.Exit();
				}
			}
			catch (Exception fatalEx)
			{
				// Fatal error, terminate program
				try
				{
					LogWriter.Instance.WriteToLog(fatalEx.ToString(), LogLevel.Error);
					MessageBox.Show(string.Format(Resources.App_FatalError_Template, fatalEx.Message),
													Resources.App_FatalError_Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				finally
				{
					// Exit sits in finally so the program still ends even if this second logging
					// attempt or the message box throws.
					Application.Exit();
				}
			}
		}

		private DialogResult ShowThreadExceptionDialog(Exception ex)
		{
			var dialog = new ExceptionDialog();

			dialog.Buttons = ExceptionDialogButtons.AbortIgnore;
			dialog.Exception = ex;

			DialogResult dr = dialog.ShowDialog();
			dialog.Dispose();
			return dr;
		}
	}
}
