using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace JalbeRia.Tests
{
    /// <summary>
    /// Every start of the program runs an update check. So that no test asks the update server that the code names,
    /// the configuration file of the test run points the check at a port of this machine where nothing listens;
    /// the update check tests start the stand-in server and point the check at it.
    /// </summary>
    internal static class TestRunSettings
    {
        private static string _versionCheckUrl;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PointUpdateCheckAtThisMachine()
        {
            SetVersionCheckUrl($"http://127.0.0.1:{GetFreePort()}/version-info");
        }

        public static void SetVersionCheckUrl(string url)
        {
            _versionCheckUrl = url;
            var manager = new AppConfigurationManager();
            AppConfiguration configuration = manager.ReadFromConfigurationFile(out bool _);
            configuration.VersionCheckUrl = url;
            manager.WriteToConfigurationFile(configuration);
        }

        /// <summary>
        /// Starts the configuration file afresh with the lines given, keeping the update check at this machine.
        /// </summary>
        public static void WriteConfiguration(params string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(AppConfigurationManager.ConfigurationFilePath));
            File.WriteAllLines(AppConfigurationManager.ConfigurationFilePath, lines.Concat(new[] { "version-check-url=" + _versionCheckUrl }));
        }

        /// <summary>
        /// Points the Explorer stand-in at a new record file, runs the action and returns what Explorer was then
        /// asked to show (Explorer runs on its own, so this waits for it).
        /// </summary>
        public static string ExplorerRequest(Action action)
        {
            string record = Path.Combine(Path.GetTempPath(), "explorer-" + Guid.NewGuid().ToString("N") + ".txt");
            Environment.SetEnvironmentVariable("EXPLORER_STANDIN_RECORD", record);
            action();
            for (int i = 0; i < 100 && !File.Exists(record); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            return File.ReadAllText(record).Trim();
        }

        public static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
