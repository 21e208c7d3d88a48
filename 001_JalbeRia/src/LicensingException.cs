using System;

namespace JalbeRia;

/// <summary>
/// Exceptions thrown by the licensing dialogs and helper functionality.
/// </summary>
public class LicensingException : Exception
{
    public LicensingException()
    {
    }

    public LicensingException(string message)
        : base(message)
    {
    }

    public LicensingException(string message, Exception inner)
        : base(message, inner)
    {
    }

    public LicensingException(string message, string deviceId)
        : base(message)
    {
        // Only this constructor sets DeviceId. With the other constructors it stays null unless
        // assigned later.
        DeviceId = deviceId;
    }

    /// <summary>
    /// The device id related to the licensing operation that failed.
    /// </summary>
    public string DeviceId { get; set; }
}
