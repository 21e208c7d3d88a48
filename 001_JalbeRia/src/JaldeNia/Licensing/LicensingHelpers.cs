using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using JalbeRia;
using JaldeNia.Registry;
using Microsoft.Win32;

namespace JaldeNia.Licensing
{
    /// <summary>
    /// Stores the licence in the registry, checks it locally and talks to the licence server.
    /// </summary>
    public static class LicensingHelpers
    {
        /// <summary>
        /// The configuration-file setting that holds the licence server's address.
        /// </summary>
        public const string LicenseServerUrlSetting = "license-server-url";

        private const string DefaultLicenseServerUrl = "http://127.0.0.1:47390/";

        /// <summary>
        /// The activation code is the licence server's signature (RSA with SHA-256, in base 64) over the licence
        /// data. Only the server's public key can confirm it, and a released program carries that key as this
        /// embedded resource. This source tree has no such key, so no licence or activation data is confirmed.
        /// </summary>
        private const string ServerPublicKeyResource = "JaldeNia.Licensing.ServerPublicKey.xml";

        private static readonly string RegistryLicenseKeyPath = @"Software\" + Application.ProductName + @"\License";

        #region Registry

        /// <summary>
        /// The stored licence with the device id it was activated on, or null when no licence code is stored.
        /// </summary>
        public static LocalLicenseInfo GetRegistryLicenseInfoExt()
        {
            string licenseCode = GetRegistryValue("LicenseCode");
            if (string.IsNullOrEmpty(licenseCode))
                return null;

            return new LocalLicenseInfo(licenseCode, GetRegistryValue("ActivationCode"),
                                        ConvertEditionIdToEnumValue(GetRegistryValue("Edition")), GetRegistryValue("ValidUntil"))
            {
                DeviceId = GetRegistryValue("DeviceId")
            };
        }

        public static void SaveRegistryLicenseInfoExt(string licenseCode, string activationCode, AppEdition edition, string validUntil)
        {
            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, "LicenseCode", licenseCode);
            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, "ActivationCode", activationCode);
            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, "Edition", edition.ToString());
            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, "ValidUntil", validUntil);
        }

        public static void SaveRegistryDeviceId(string deviceId)
        {
            RegistryHelpers.SaveStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, "DeviceId", deviceId);
        }

        public static void DeleteRegistryLicenseInformation()
        {
            using (var root = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
            {
                root.DeleteSubKeyTree(RegistryLicenseKeyPath, false);
            }
        }

        private static string GetRegistryValue(string valueName)
        {
            return RegistryHelpers.GetStringValue(RegistryHive.CurrentUser, RegistryLicenseKeyPath, valueName, "");
        }

        #endregion

        #region Licence data

        /// <summary>
        /// A licence code is one word of letters, digits and dashes.
        /// </summary>
        public static bool IsValidLicenseCode(string licenseCode, bool showMessage)
        {
            bool valid = !string.IsNullOrEmpty(licenseCode) && licenseCode.Length >= 8
                         && licenseCode.All(c => c < 128 && (char.IsLetterOrDigit(c) || c == '-'));
            if (!valid && showMessage)
            {
                MessageBox.Show(JalbeRia.Properties.Resources.Licensing_Prompt_EnterLicenseCode, JalbeRia.Properties.Resources.AppTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return valid;
        }

        /// <summary>
        /// Reads an edition by name or number; anything else gives Starter, which no licence carries.
        /// </summary>
        public static AppEdition ConvertEditionIdToEnumValue(string editionId)
        {
            return Enum.TryParse(editionId, true, out AppEdition edition) && Enum.IsDefined(typeof(AppEdition), edition)
                       ? edition
                       : AppEdition.Starter;
        }

        /// <summary>
        /// Whether a licence can carry the edition: any edition but Starter.
        /// </summary>
        public static bool IsEditionValid(AppEdition edition)
        {
            return Enum.IsDefined(typeof(AppEdition), edition) && edition != AppEdition.Starter;
        }

        public static string GetEditionDescription(AppEdition edition)
        {
            switch (edition)
            {
                case AppEdition.Starter:
                    return JalbeRia.Properties.Resources.Licensing_Edition_Starter;
                case AppEdition.Intermediate:
                    return JalbeRia.Properties.Resources.Licensing_Edition_Intermediate;
                case AppEdition.Advanced:
                    return JalbeRia.Properties.Resources.Licensing_Edition_Advanced;
                default:
                    return edition.ToString();
            }
        }

        /// <summary>
        /// The local time of a valid-until text, which gives the time in UTC; null when the text is not a date.
        /// </summary>
        public static DateTime? ConvertValidUntilDateString(string validUntil)
        {
            if (DateTime.TryParse(validUntil, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTime date))
                return date;

            return null;
        }

        /// <summary>
        /// The days left until the valid-until time, a part day counting as one; 0 or less when it has passed or is
        /// not a date.
        /// </summary>
        public static int GetRemainingActivationDays(string validUntil)
        {
            DateTime? date = ConvertValidUntilDateString(validUntil);
            if (date == null)
                return 0;

            return (int)Math.Ceiling((date.Value - DateTime.Now).TotalDays);
        }

        public static ServerActivationInfo ConstructActivationInfo(string licenseCode, string deviceId, AppEdition edition, string validUntil,
                                                                   string activationCode)
        {
            return new ServerActivationInfo
            {
                LicenseCode = licenseCode,
                DeviceId = deviceId,
                Edition = edition,
                ValidUntil = validUntil,
                ActivationCode = activationCode
            };
        }

        /// <summary>
        /// True only for a complete licence whose activation code the licence server signed. The Essential edition
        /// passes only when allowed.
        /// </summary>
        public static bool ValidateLocalLicenseInfo(LocalLicenseInfo licenseInfo, bool allowEssentialEdition)
        {
            if (licenseInfo == null || !licenseInfo.IsComplete)
                return false;

            if (licenseInfo.Edition == AppEdition.Essential && !allowEssentialEdition)
                return false;

            return ValidateLicenseData(licenseInfo.LicenseCode, licenseInfo.DeviceId, licenseInfo.Edition, licenseInfo.ValidUntil,
                                       licenseInfo.LicenseActivationCode);
        }

        /// <summary>
        /// True only for activation data whose activation code the licence server signed.
        /// </summary>
        public static bool ValidateServerActivationInfo(ServerActivationInfo activationInfo)
        {
            if (activationInfo == null || string.IsNullOrWhiteSpace(activationInfo.DeviceId))
                return false;

            return ValidateLicenseData(activationInfo.LicenseCode, activationInfo.DeviceId, activationInfo.Edition, activationInfo.ValidUntil,
                                       activationInfo.ActivationCode);
        }

        private static bool ValidateLicenseData(string licenseCode, string deviceId, AppEdition edition, string validUntil, string activationCode)
        {
            if (!IsValidLicenseCode(licenseCode, false) || !IsEditionValid(edition) || ConvertValidUntilDateString(validUntil) == null)
                return false;

            string publicKeyXml;
            using (var stream = typeof(LicensingHelpers).Assembly.GetManifestResourceStream(ServerPublicKeyResource))
            {
                if (stream == null)
                    return false;

                publicKeyXml = new StreamReader(stream).ReadToEnd();
            }

            byte[] signature;
            try
            {
                signature = Convert.FromBase64String(activationCode ?? "");
            }
            catch (FormatException)
            {
                return false;
            }

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKeyXml);
                byte[] data = Encoding.UTF8.GetBytes(string.Join("|", licenseCode, deviceId, edition, validUntil));
                return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), signature);
            }
        }

        #endregion

        #region Device and licence server

        /// <summary>
        /// Identifies this computer and user account, the same at every start.
        /// </summary>
        public static string GetDeviceId()
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                return string.Concat(hash.Take(16).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// Asks the licence server to activate the licence code on the device. Returns the activation data, or null
        /// when the reply holds none.
        /// </summary>
        /// <exception cref="ActivationException">The server refused.</exception>
        /// <exception cref="WebException">The server could not be reached or did not reply in time.</exception>
        public static ServerActivationInfo GetServerActivationInfo(string licenseCode, string deviceId, ActivationReason reason)
        {
            XElement activation = SendLicenseServerRequest("activate", licenseCode, deviceId, reason.ToString()).Element("activation");
            if (activation == null)
                return null;

            return ConstructActivationInfo((string)activation.Attribute("license"), (string)activation.Attribute("device"),
                                           ConvertEditionIdToEnumValue((string)activation.Attribute("edition")),
                                           (string)activation.Attribute("valid-until"), (string)activation.Attribute("code"));
        }

        /// <summary>
        /// Asks the licence server to release the licence code from the device.
        /// </summary>
        /// <exception cref="ActivationException">The server refused.</exception>
        /// <exception cref="WebException">The server could not be reached or did not reply in time.</exception>
        public static void DeactivateLicense(string licenseCode, string deviceId)
        {
            SendLicenseServerRequest("deactivate", licenseCode, deviceId, null);
        }

        /// <summary>
        /// POSTs the form to the server's address (the configuration file's license-server-url setting) and returns
        /// the root of its XML reply; an error element in the reply is thrown as ActivationException.
        /// </summary>
        private static XElement SendLicenseServerRequest(string action, string licenseCode, string deviceId, string reason)
        {
            var configuration = new AppConfigurationManager().ReadFromConfigurationFile(out bool _);
            if (!configuration.Settings.TryGetValue(LicenseServerUrlSetting, out string serverUrl) || string.IsNullOrWhiteSpace(serverUrl))
                serverUrl = DefaultLicenseServerUrl;

            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(serverUrl), action));
            request.Timeout = 10000;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            var fields = new Dictionary<string, string> { { "license", licenseCode }, { "device", deviceId } };
            if (reason != null)
                fields["reason"] = reason;
            byte[] data = Encoding.ASCII.GetBytes(string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value ?? ""))));
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                XElement root = XDocument.Load(stream).Root;
                XElement error = root?.Element("error");
                if (error != null)
                {
                    Enum.TryParse((string)error.Attribute("code"), out ActivationDeactivationErrorCode code);
                    throw new ActivationException(code, error.Value);
                }
                return root;
            }
        }

        #endregion
    }
}
