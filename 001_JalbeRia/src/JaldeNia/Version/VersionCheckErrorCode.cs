namespace JaldeNia.Version
{
    /// <summary>
    /// The error that the update server reports in its reply.
    /// </summary>
    public enum VersionCheckErrorCode
    {
        None,
        IncorrectRequest
    }
}
