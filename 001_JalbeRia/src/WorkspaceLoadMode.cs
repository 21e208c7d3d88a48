namespace JalbeRia
{
    /// <summary>
    /// How the tabs of a loaded tab collection join the open ones.
    /// </summary>
    public enum WorkspaceLoadMode
    {
        None,
        AddToExistingTabs,
        ReplaceExistingTabs
    }
}
