using JaldeNia.Licensing;
using JaldeNia.Logging;
using JaldeNia.Strings;

namespace JalbeRia;

/// <summary>
/// A data structure used internally to transport license info from the API library call into the 
/// user interface.
/// <remarks>
/// The main difference between LocalLicenseInfo and ServerActivationInfo is field naming. This
/// class holds the license code, edition, device id, activation code and validity date sent by
/// the license server.
/// </remarks>
/// </summary>
public class ServerActivationInfo
{
    /// <summary>
    /// Plain settable values with no validation, so any string may be null.
    /// </summary>
    public string LicenseCode { get; set; }

    public AppEdition Edition { get; set; }
    public string DeviceId { get; set; }
    public string ActivationCode { get; set; }
    /// <summary>
    /// IsExpired passes this text unchanged to GetRemainingActivationDays.
    /// </summary>
    public string ValidUntil { get; set; }

    /// <summary>
    /// Determines whether the license code has expired.
    /// </summary>
    public bool IsExpired => LicensingHelpers.GetRemainingActivationDays(ValidUntil) <= 0;
}
