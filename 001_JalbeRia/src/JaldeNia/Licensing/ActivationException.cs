using System;

namespace JaldeNia.Licensing
{
    /// <summary>
    /// Why the licence server refused an activation, a check or a deactivation.
    /// </summary>
    public enum ActivationDeactivationErrorCode
    {
        Unknown,
        LimitReached,
        LicenseNotRegistered,
        LicenseDisabled,
        SubscriptionExpired
    }

    /// <summary>
    /// Why an activation is asked for: a first activation, the renewal of a licence, or a changed device.
    /// </summary>
    public enum ActivationReason
    {
        Normal,
        Renewal,
        SystemChange
    }

    /// <summary>
    /// The licence server refused the request; Code tells why.
    /// </summary>
    public class ActivationException : Exception
    {
        public ActivationException(ActivationDeactivationErrorCode code, string message)
            : base(message)
        {
            Code = code;
        }

        public ActivationDeactivationErrorCode Code { get; }
    }
}
