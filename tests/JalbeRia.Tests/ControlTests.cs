/*
 * Tests single controls, each placed by OnForm on a new 600 by 400 form that is shown on the UI
 * thread through UiThread.Run. Each action copies what the test needs into local variables, and
 * the assertions run after Run has returned. One test drives the profile list of DashboardOld, one
 * lays out TextboxWithImage with and without an image from its RequestImage event, and one reads a
 * radio button of SystemPromptConfigurator. Child controls are found by their designer names
 * through UiThread.Find.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace JalbeRia.Tests;

/// <summary>
/// Controls of the program that no window opens yet, each shown on a form of its own.
/// </summary>
public class ControlTests
{
    /// <summary>
    /// The form is disposed when the lambda ends, and with it the control added to it, so the
    /// action must copy out any value the assertions need.
    /// </summary>
    private static void OnForm<TControl>(Func<TControl> create, Action<TControl> action) where TControl : Control
    {
        UiThread.Run(() =>
        {
            using var form = new Form { ClientSize = new Size(600, 400) };
            TControl control = create();
            form.Controls.Add(control);
            form.Show();
            action(control);
        });
    }

    [Fact]
    public void ActivatingAnotherProfileSelectsItAndRaisesTheSelectionChangeOnce()
    {
        var standard = new AiSettingProfileReference("Default", true);
        var formal = new AiSettingProfileReference("Formal", false);
        int raised = 0;
        AiSettingProfileReference selected = default;

        // The handler is attached after InitializeProfileList, so only raises that follow
        // ActivateProfile are counted.
        OnForm(() => new DashboardOld(), dashboard =>
        {
            dashboard.InitializeProfileList(new List<(AiSettingProfileReference, string)> { (standard, "Default"), (formal, "Formal") }, standard);
            dashboard.ProfileSelectionChanged += (sender, e) => raised++;
            dashboard.ActivateProfile(formal);
            selected = dashboard.GetSelectedProfileReference();
        });

        Assert.Equal(formal, selected);
        Assert.Equal(1, raised);
    }

    [Fact]
    public void ImageThatRequestImageSuppliesShowsBesideTheTextAndNoImageLeavesTheTextTheWholeWidth()
    {
        var shown = new Dictionary<bool, bool>();
        var textWidth = new Dictionary<bool, int>();
        // Both cases run in one test, each on a form of its own, keyed by whether the handler
        // supplies a square bitmap as tall as the height the box offers.
        foreach (bool supply in new[] { true, false })
        {
            OnForm(() =>
            {
                var box = new TextboxWithImage { Width = 300 };
                box.RequestImage += (sender, e) => e.Image = supply ? new Bitmap(e.AvailableImageHeight, e.AvailableImageHeight) : null;
                return box;
            }, box =>
            {
                box.PerformLayout();
                shown[supply] = UiThread.Find<PictureBox>(box, "picImage").Visible;
                textWidth[supply] = UiThread.Find<Control>(box, "txtText").Width;
            });
        }

        Assert.True(shown[true]);
        Assert.False(shown[false]);
        // With the image shown, the text box must give up width to the picture box, so it is
        // narrower than in the case with no image.
        Assert.True(textWidth[true] < textWidth[false]);
    }

    [Fact]
    public void SystemPromptChoiceOffersTheCustomPromptByDefault()
    {
        bool offered = false;

        OnForm(() => new SystemPromptConfigurator { Width = 500 }, configurator =>
        {
            configurator.PerformLayout();
            offered = UiThread.Find<RadioButton>(configurator, "optCustom").Visible;
        });

        Assert.True(offered);
    }
}
