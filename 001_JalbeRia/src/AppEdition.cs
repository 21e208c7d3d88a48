namespace JalbeRia
{
    /// <summary>
    /// The edition the program runs as. Starter, the free edition, is the default: it needs no licence.
    /// </summary>
    public enum AppEdition
    {
        Starter,
        Essential,
        Intermediate,
        Advanced
    }
}
