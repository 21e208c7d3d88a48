/*
 * Checks whether a newer product version exists and shows a dialog when it does. CheckForUpdates
 * first decides whether to go on: a forced call clears the stored next-check date, and a normal
 * call asks IsAutomaticCheckAllowed. It then marks the check as done, fetches version information
 * on the thread pool after Delay milliseconds, and compares it with the running version. The
 * dialog can let the user postpone the next automatic check. The chosen date is written under the
 * current user's registry key in the "u" format, the same format ParseRegistryDate reads back.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using JaldeNia.Registry;
using JaldeNia.Version;

namespace JalbeRia {
    internal class LatestUpdatesNotifier {
        #region Singleton
        private static LatestUpdatesNotifier? _instance;

        private LatestUpdatesNotifier() {
            //Do nothing
        }

        /// <summary>
        /// Created on first access without a lock, and the creating call sets Delay to DEF_DELAY
        /// (1000 ms).
        /// </summary>
        public static LatestUpdatesNotifier Instance {
            get {
                if(_instance == null) {
                    _instance = new LatestUpdatesNotifier();
                    _instance.Delay = DEF_DELAY;
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Set by the first CheckForUpdates call whether or not the check goes on, and nothing in
        /// this class resets it.
        /// </summary>
        private bool _updatesChecked;
        public bool UpdatesAlreadyChecked {
            get {
                return _updatesChecked;
            }
        }

        private const int DEF_DELAY = 1000;

        public int Delay { get; set; }

        public async Task CheckForUpdates(bool doNotCheckRegistry = false, Form? ownerForm = null) {
            bool doContinue;

            // In a forced check, the request goes ahead only if this instance has not checked
            // before, but the stored next-check date is deleted in every case.
            if(doNotCheckRegistry) {
                doContinue = !_updatesChecked;
                DeleteRegistryValue();
            } else {
                doContinue = IsAutomaticCheckAllowed();
            }
            // Set before the await, so a second call made while this one is waiting sees the flag
            // and stops.
            _updatesChecked = true;

            if(!doContinue)
                return;
            try {

                VersionCheckResult result = await Task.Run(GetLatestVersionAndUpdatesPaused);

                // Stops when the reply named no latest version, or when the current version equals
                // or exceeds the latest one.
                if(result == null || VersionComparer.CompareVersions(GetCurrentProductVersion(), result.LatestProductVersion) >= 0)
                    return;

                // The do-not-check controls are requested, so the user can choose the next check
                // interval here.
                ShowDialog(result, true, ownerForm: ownerForm);

            } catch(OperationCanceledException) {

                //Don't do anything -- just interrupt executing versioncheck.

            } catch(Exception ex) {
                JaldeNia.Logging.LogWriter.Instance.WriteToLog($"LatestUpdatesNotifier: {ex.ToString()}", 
                    JaldeNia.Logging.LogLevel.Error);
            }
        }

        #region Public Static Methods

        /// <summary>
        /// Returns false once this instance has checked, or while the stored date is still at or
        /// after UtcNow. A missing or empty value allows the check.
        /// </summary>
        public static bool IsAutomaticCheckAllowed() {
            //Don't display the notification if phone-home has been already finished.
            if(Instance.UpdatesAlreadyChecked)
                return false;

            //Don't display the notification if the phone home next date is still in the period.
            string storedDate = RegistryHelpers.GetStringValue(
                RegistryHive.CurrentUser, "Software\\CotranslatorAI\\General", AppHelpers.NextVersionCheckDateValueName, "");
            if(!string.IsNullOrEmpty(storedDate)) {
                // An unparsable value becomes yesterday at 23:59:59 UTC, which is already past, so
                // the check is allowed.
                DateTime nextCheckDate = ParseRegistryDate(storedDate);

                if(DateTime.Compare(DateTime.UtcNow, nextCheckDate) <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Runs synchronously. CheckForUpdates reaches it on the thread pool through
        /// GetLatestVersionAndUpdatesPaused.
        /// </summary>
        public static VersionCheckResult GetLatestVersionAndUpdates() {
            var checker = new VersionChecker {
                ProductId = "cotranslatorai",
                ProductVersion = GetCurrentProductVersion()
            };
            // The configuration file can point the check at another update server.
            string url = new AppConfigurationManager().ReadFromConfigurationFile(out bool _).VersionCheckUrl;
            if(!string.IsNullOrEmpty(url))
                checker.VersionCheckUrl = url;

            return checker.GetVersionInformation();
        }

        public static string GetCurrentProductVersion() {
            return AppHelpers.GetVersionString();
        }

        public static void ShowDialog(
            VersionCheckResult latestVersionInfo,
            bool showDoNotCheckUpdatesControls, Form? ownerForm) {

            var form = new VersionCheckDlg {
                DisplayFontSize = AppHelpers.GetRegistryFontSize()
            };
            // A disposed owner is ignored, and the dialog then opens without an owner.
            if(ownerForm is not null && !ownerForm.IsDisposed)
                form.Owner = ownerForm;

            form.VersionCheckResult = latestVersionInfo;
            form.ShowDoNotCheckUpdatesControls = showDoNotCheckUpdatesControls;
            form.ShowDialog();

            // A date is saved only after an OK result with the controls shown. Never writes
            // nothing and keeps any date already stored.
            if(showDoNotCheckUpdatesControls && (form.DialogResult == DialogResult.OK)) {
                VersionCheckInterval interval = form.NextCheckInterval;

                if(interval != VersionCheckInterval.Never) {
                    DateTime nextDate = GetNextCheckDate(interval);
                    // The "u" format with the invariant culture matches the TryParseExact pattern
                    // in ParseRegistryDate.
                    string nextDateString = nextDate.ToString("u", System.Globalization.CultureInfo.InvariantCulture);
                    RegistryHelpers.SaveStringValue(
                        RegistryHive.CurrentUser, 
                        "Software\\CotranslatorAI\\General",
                        AppHelpers.NextVersionCheckDateValueName, nextDateString);
                }
            }

            form.Dispose();
        }

        #endregion

        #region Private Static Members

        /// <summary>
        /// Waits Delay milliseconds (1000 by default) before the request. It runs on the thread
        /// pool, so the sleep does not block the UI.
        /// </summary>
        private VersionCheckResult GetLatestVersionAndUpdatesPaused() {

            if(Delay > 0) {
                Thread.Sleep(Delay);
            }
            
            return GetLatestVersionAndUpdates();
        }

        private static DateTime ParseRegistryDate(string dateString) {
            if(DateTime.TryParseExact(dateString, "u",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out DateTime date))
                return date;

            //By default -- return yesterday's date (so it will appear available now).
            DateTime yesterday = DateTime.UtcNow.AddDays(-1);
            return new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 23, 59, 59, DateTimeKind.Utc);
        }

        /// <summary>
        /// Moves the date to the last second of the target UTC day. Example: Week chosen at 10:00
        /// UTC gives the day seven days later at 23:59:59 UTC. Any interval other than Week or
        /// Month counts as one day.
        /// </summary>
        private static DateTime GetNextCheckDate(VersionCheckInterval interval) {
            DateTime nextDate;

            if(interval == VersionCheckInterval.Week)
                nextDate = DateTime.UtcNow.AddDays(7);
            else if(interval == VersionCheckInterval.Month)
                nextDate = DateTime.UtcNow.AddMonths(1);
            else
                nextDate = DateTime.UtcNow.AddDays(1);

            return new DateTime(nextDate.Year, nextDate.Month, nextDate.Day, 23, 59, 59, DateTimeKind.Utc);
        }

        private void DeleteRegistryValue() {
            // Opens the 64-bit registry view explicitly. Any failure is swallowed, so a forced
            // check still goes on.
            using(RegistryKey view = RegistryKey.OpenBaseKey(
                RegistryHive.CurrentUser, RegistryView.Registry64)) {

                RegistryKey? key = null;
                try {
                    key = view.OpenSubKey("Software\\CotranslatorAI\\General", true);
                    if(key is not null)
                        RegistryHelpers.DeleteValue(key, AppHelpers.NextVersionCheckDateValueName);
                    return;
                } catch(Exception) {
                    return;
                } finally {
                    if(key is not null)
                        key.Dispose();
                }
            }
        }
        #endregion
    }

}
