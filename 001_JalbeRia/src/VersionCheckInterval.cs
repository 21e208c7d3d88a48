namespace JalbeRia
{
    /// <summary>
    /// How long the automatic update check waits after the update dialog was closed. Never postpones nothing.
    /// </summary>
    public enum VersionCheckInterval
    {
        Never,
        Day,
        Week,
        Month
    }
}
