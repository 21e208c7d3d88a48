using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Word;

using JaldeNia.Logging;

namespace JalbeRia;

internal static partial class WordHelpers
{
    /// <summary>
    /// unchecked lets these high-bit values fit in an int for comparison with
    /// COMException.ErrorCode.
    /// </summary>
    public const int ErrorCannotInstantiateWord = unchecked((int)0x80080005);
    public const int ErrorCannotOpenPermissionRestricted = unchecked((int)0x800A11FD);

    /// <summary>
    /// The major version for Word 2000.
    /// </summary>
    public const int Word2000 = 9;
    /// <summary>
    /// The major version for Word 2002 (XP).
    /// </summary>
    public const int WordXp = 10;
    /// <summary>
    /// The major version for Word 2003.
    /// </summary>
    public const int Word2003 = 11;
    /// <summary>
    /// The major version for Word 2007.
    /// </summary>
    public const int Word2007 = 12;
    /// <summary>
    /// The major version for Word 2010.
    /// </summary>
    public const int Word2010 = 14;
    /// <summary>
    /// The major version for Word 2013.
    /// </summary>
    public const int Word2013 = 15;
    /// <summary>
    /// The major version for Word 2016.
    /// </summary>
    public const int Word2016 = 16;

    public static void CompareDocuments(string originalFilePath, string updatedFilePath)
    {
        // Passed by ref into the first attempt. A retry happens only if it is true and the
        // permission error code matches.
        var permissionsMightBeTheProblem = false;

        try
        {
            CompareDocumentsInternal(originalFilePath, updatedFilePath, true, ref permissionsMightBeTheProblem);
        }
        catch (COMException ex)
        {
            if (ex.ErrorCode == ErrorCannotOpenPermissionRestricted && permissionsMightBeTheProblem)
            {
                LogWriter.Instance.WriteToLog("CompareDocuments: Insufficient permissions in the existing Word instance, retrying with a new Word instance.", LogLevel.Notification);
                // There is a single retry, and an exception from it reaches the caller.
                CompareDocumentsInternal(originalFilePath, updatedFilePath, false, ref permissionsMightBeTheProblem);
            }
            else
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }

    /// <summary>
    /// Null is ignored and any failure on close is only logged, so it never interrupts the caller.
    /// </summary>
    private static void CloseDocumentNoExceptions(Document document)
    {
        if (document == null)
            return;

        try
        {
            // Closing the original shouldn't save, even if there are changes. If there
            // are changes when we try closing, that's a strong hint that something is
            // wrong with the comparison or another part of the code — unless the user
            // actually started making changes in the last fraction of a second after
            // generating the compare output. This is a very unlikely scenario since all
            // we do is generate the documents by automation and exit right away.
            //
            // Close() takes three object params: SaveChanges, OriginalFormat, and RouteDocument.
            ((_Document)document).Close(SaveChanges: false,
                                        OriginalFormat: Missing.Value,
                                        RouteDocument: Missing.Value);
        }
        catch (Exception ex)
        {
            LogWriter.Instance.WriteToLog(ex.ToString(), LogLevel.Notification);
        }
    }

    /// <summary>
    /// Gets the major version number of the Word version associated with this IApplication instance.
    /// </summary>
    /// <returns>An integer containing the version number.</returns>
    public static int GetVersion(this Application app)
    {
        // Both a null app and an unparsable version give 0.
        if (app == null)
            return default(int);

        var version = app.Version;
        if (!string.IsNullOrEmpty(version))
        {
            // Only the text before the first period is parsed, so "16.0" gives 16.
            var periodIndex = version.IndexOf('.');
            if (periodIndex != -1)
                version = version.Substring(0, periodIndex);

            int majorVersion = 0;
            if (int.TryParse(version, out majorVersion))
                return majorVersion;
        }

        return 0;
    }

    /// <summary>
    /// Gets the HWND of the active window in the Word app.
    /// </summary>
    /// <param name="wordApp">The source Microsoft.Office.Interop.Word.Application instance.</param>
    /// <returns>The HWND of the window or IntPtr.Zero.</returns>
    public static System.IntPtr GetActiveWindowHandle(this Application wordApp)
    {
        // Conditionally attempt to obtain the Hwnd of the active window. This is only
        // applicable for Word2013 and up, because that version added the Window.Hwnd
        // property to the object model; it is read through late binding.
        if (wordApp.GetVersion() >= WordHelpers.Word2013)
        {
            // Declared outside the try so the finally block can release it.
            object wordWindow = null;
            try
            {
                wordWindow = wordApp.ActiveWindow;
                if (wordWindow != null)
                {
                    var hwndObject = wordWindow.GetType().InvokeMember("Hwnd", BindingFlags.GetProperty, null, wordWindow, null);
                    if (hwndObject != null)
                        return new System.IntPtr((int)hwndObject);
                }
            }
            catch (COMException)
            {
            }
            finally
            {
                if (wordWindow != null)
                {
                    // Runs on success and on failure, so the window's COM reference is always
                    // released.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordWindow);
                }
            }
        }

        return System.IntPtr.Zero;
    }

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(System.IntPtr hWnd);
}
