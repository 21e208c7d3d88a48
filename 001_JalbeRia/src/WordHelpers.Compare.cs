using System;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Word;

using JaldeNia.Logging;

namespace JalbeRia;

internal static partial class WordHelpers
{
    private const string WordProgId = "Word.Application";

    /// <summary>
    /// Opens both documents in Word, compares them into a new document, closes the two inputs and brings Word with
    /// the comparison to the front. With useExistingWordInstance the running Word is used if there is one, and
    /// permissionsMightBeTheProblem is then set: that Word may lack the rights to open the files, which a Word that
    /// this program starts has.
    /// </summary>
    /// <exception cref="CannotInstantiateWordException">Word can't be started.</exception>
    /// <exception cref="COMException">Word failed to open or compare the documents.</exception>
    private static void CompareDocumentsInternal(string originalFilePath, string updatedFilePath, bool useExistingWordInstance, ref bool permissionsMightBeTheProblem)
    {
        Application wordApp = null;
        if (useExistingWordInstance)
        {
            wordApp = GetRunningWord();
            permissionsMightBeTheProblem = wordApp != null;
        }
        if (wordApp == null)
        {
            wordApp = StartWord();
        }

        Document originalDocument = null;
        Document updatedDocument = null;
        Document comparisonDocument;
        try
        {
            originalDocument = wordApp.Documents.Open(FileName: originalFilePath, ReadOnly: true, AddToRecentFiles: false);
            updatedDocument = wordApp.Documents.Open(FileName: updatedFilePath, ReadOnly: true, AddToRecentFiles: false);
            comparisonDocument = wordApp.CompareDocuments(OriginalDocument: originalDocument, RevisedDocument: updatedDocument);
        }
        finally
        {
            CloseDocumentNoExceptions(originalDocument);
            CloseDocumentNoExceptions(updatedDocument);
        }

        wordApp.Visible = true;
        comparisonDocument.Activate();
        wordApp.Activate();
        var windowHandle = wordApp.GetActiveWindowHandle();
        if (windowHandle != System.IntPtr.Zero)
            SetForegroundWindow(windowHandle);
    }

    /// <summary>
    /// The Word that is running, or null when none is (or it can't be reached).
    /// </summary>
    private static Application GetRunningWord()
    {
        try
        {
            return InteropHelpers.GetActiveObject(WordProgId) as Application;
        }
        catch (Exception ex)
        {
            LogWriter.Instance.WriteToLog($"CompareDocuments: No running Word instance: {ex.Message}", LogLevel.Notification);
            return null;
        }
    }

    private static Application StartWord()
    {
        try
        {
            return new Application();
        }
        catch (COMException ex) when (ex.ErrorCode == ErrorCannotInstantiateWord)
        {
            throw new CannotInstantiateWordException(ex.Message, ex);
        }
    }
}
