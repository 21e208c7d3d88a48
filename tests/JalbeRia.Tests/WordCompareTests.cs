/*
 * Tests that comparing two text files through Word automation uses a Word found running, or starts
 * one, and leaves a single visible comparison document. They also check that Word moves the
 * compare to a new instance and logs it when the running one can't open the files, and passes
 * other errors to the caller. Each test gets its own temporary folder holding two files. Dispose
 * quits every Word still running, so the next test begins with none, which the first test asserts.
 */
using System.IO;
using System.Runtime.InteropServices;
using JaldeNia.Logging;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace JalbeRia.Tests;

/// <summary>
/// The compare through the Word stand-in (stubs/WordInterop), which registers each Word it starts in the stand-in
/// running object table (stubs/OleAutomation), where the program finds a running Word.
/// </summary>
public class WordCompareTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string _original;
    private readonly string _updated;

    public WordCompareTests()
    {
        Directory.CreateDirectory(_folder);
        _original = Path.Combine(_folder, "original.txt");
        _updated = Path.Combine(_folder, "updated.txt");
        File.WriteAllText(_original, "The quick brown fox jumps over the dog.");
        File.WriteAllText(_updated, "The slow brown fox jumps over the lazy dog.");
    }

    /// <summary>
    /// Quits every Word still running, as the user would close them, and deletes the files.
    /// </summary>
    public void Dispose()
    {
        // Loops until the lookup finds no Word, so a test that leaves several instances running
        // still ends with none.
        while (RunningWord() is Application word)
        {
            word.Quit();
        }
        Directory.Delete(_folder, true);
    }

    private static Application RunningWord() => InteropHelpers.GetActiveObject("Word.Application") as Application;

    private static string ReadLog()
    {
        string folder = LogWriter.Instance.LogFolderPath;
        // Files are joined in name order so that two reads give the same prefix; a missing folder
        // reads as empty, with length zero.
        return Directory.Exists(folder) ? string.Join("\n", Directory.GetFiles(folder).OrderBy(f => f).Select(File.ReadAllText)) : "";
    }

    [Fact]
    public void CompareStartsWordAndLeavesOnlyTheComparisonOpenInFront()
    {
        Assert.Null(RunningWord());

        WordHelpers.CompareDocuments(_original, _updated);

        Application word = RunningWord();
        Assert.True(word.Visible);
        Assert.Single(word.Documents);
        Document comparison = word.ActiveDocument;
        // "quick" deleted, "slow" inserted, "lazy" inserted.
        Assert.Equal(3, comparison.Revisions.Count);
        // Deleted text stays in the content as a revision, so both "quick" and "slow" appear.
        Assert.Equal("The quick slow brown fox jumps over the lazy dog.", comparison.Content.Text);
    }

    [Fact]
    public void WhenTheRunningWordCantOpenTheFilesTheCompareRunsInANewWord()
    {
        // A visible, user-controlled Word is running before the compare, which must leave it
        // without documents.
        var usersWord = new Application { UserControl = true, Visible = true };
        // Taking the length first lets the last assertion search only log text written by this
        // compare.
        int logLength = ReadLog().Length;

        WordHelpers.CompareDocuments(_original, _updated);

        Assert.Empty(usersWord.Documents);
        usersWord.Quit();
        Application newWord = RunningWord();
        Assert.NotSame(usersWord, newWord);
        Assert.Equal(3, newWord.ActiveDocument.Revisions.Count);
        Assert.Contains("retrying with a new Word instance", ReadLog().Substring(logLength));
    }

    [Fact]
    public void OtherErrorsOfTheRunningWordReachTheCallerWithoutARetry()
    {
        var usersWord = new Application();
        // A missing file makes the open fail with an error that must not cause a retry.
        File.Delete(_updated);

        var error = Assert.Throws<COMException>(() => WordHelpers.CompareDocuments(_original, _updated));

        Assert.Equal(unchecked((int)0x800A1436), error.ErrorCode);
        Assert.Empty(usersWord.Documents);
        usersWord.Quit();
        // No Word remains running, so no retry started a new one.
        Assert.Null(RunningWord());
    }
}
