using System;
using System.IO;

namespace JaldeNia.Logging
{
    public enum LogLevel
    {
        Notification,
        Warning,
        Error
    }

    /// <summary>
    /// Writes the application log: one text file a day in the log folder under the user's local application data.
    /// </summary>
    public class LogWriter
    {
        private static readonly Lazy<LogWriter> _instance = new Lazy<LogWriter>(() => new LogWriter());
        private readonly object _lock = new object();

        public static LogWriter Instance => _instance.Value;

        /// <summary>
        /// Folder that holds the log files. It is created by the first entry written.
        /// </summary>
        public string LogFolderPath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            System.Windows.Forms.Application.ProductName, "Logs");

        public void WriteToLog(string message, LogLevel level)
        {
            lock (_lock)
            {
                try
                {
                    Directory.CreateDirectory(LogFolderPath);
                    string path = Path.Combine(LogFolderPath, $"log-{DateTime.Now:yyyy-MM-dd}.txt");
                    File.AppendAllText(path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message}{Environment.NewLine}");
                }
                catch (Exception)
                {
                    // Logging never takes the application down.
                }
            }
        }
    }
}
