namespace JaldeNiaPlus.UI
{
    /// <summary>
    /// A control whose value-holding child controls can be kept from reacting to the mouse wheel, so that scrolling
    /// the page that hosts it does not change its values.
    /// </summary>
    public interface IPreventMousewheel
    {
        void PreventMousewheel();
    }
}
