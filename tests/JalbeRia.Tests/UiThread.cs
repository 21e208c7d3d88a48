using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace JalbeRia.Tests;

/// <summary>
/// Runs the UI tests one after another on one STA thread, as the program runs its windows.
/// </summary>
internal static class UiThread
{
    private static readonly BlockingCollection<Action> _work = new();

    static UiThread()
    {
        var thread = new Thread(() =>
        {
            foreach (var action in _work.GetConsumingEnumerable())
            {
                action();
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action test)
    {
        Exception error = null;
        using var done = new ManualResetEventSlim();
        _work.Add(() =>
        {
            try { test(); }
            catch (Exception ex) { error = ex; }
            finally
            {
                // A failed test leaves no window behind for the next one.
                foreach (var form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.Dispose();
                }
                done.Set();
            }
        });
        if (!done.Wait(TimeSpan.FromMinutes(1)))
        {
            // Ends the message loops of the hung test, so that the next test gets the thread.
            Application.OpenForms.Cast<Form>().FirstOrDefault()?.BeginInvoke(new Action(Application.ExitThread));
            done.Wait(TimeSpan.FromSeconds(10));
            throw new TimeoutException("The UI test did not finish.");
        }
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// Runs the action once, as soon as the condition holds, from the message loop that runs then (also a modal one).
    /// Under Mono a timer started inside a modal loop stops with it, so start these from the main loop.
    /// </summary>
    public static void When(Func<bool> condition, Action action)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            if (condition())
            {
                timer.Dispose();
                action();
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Runs the action once, as soon as a visible form of the type is open.
    /// </summary>
    public static void WhenShown<T>(Action<T> action) where T : Form
    {
        When(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), () => action(Application.OpenForms.OfType<T>().First(f => f.Visible)));
    }

    public static TControl Find<TControl>(Control parent, string name) where TControl : Control
    {
        return (TControl)parent.Controls.Find(name, true).Single();
    }
}
