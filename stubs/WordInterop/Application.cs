// Stand-in for Microsoft.Office.Interop.Word.Application: a Word with no window that opens text files, compares
// them and keeps the result as an open document. Like Word, a started instance registers itself in the running
// object table (the OLE stand-in in stubs/OleAutomation), where InteropHelpers.GetActiveObject finds it, and
// leaves it when it quits.
//
// It reports version 14.0 (Word 2010): the window handle that later versions give is read from a COM window
// object and brought to the front through user32, neither of which exists under Mono.

using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        private const string ProgId = "Word.Application";

        private uint _runningObjectToken;

        public Application()
        {
            Documents = new Documents(this);
            CLSIDFromProgID(ProgId, out Guid clsid);
            RegisterActiveObject(this, ref clsid, 0, out _runningObjectToken);
        }

        public string Version => "14.0";

        public Documents Documents { get; }

        public bool Visible { get; set; }

        /// <summary>
        /// True for a Word that the user started and works in. Such a Word opens the files of the temporary folder in
        /// Protected View, where automation can't use them.
        /// </summary>
        public bool UserControl { get; set; }

        public Document ActiveDocument { get; internal set; }

        public Window ActiveWindow => ActiveDocument == null ? null : new Window(ActiveDocument);

        /// <summary>
        /// Brings Word to the front: with no window of its own, the stand-in only becomes visible.
        /// </summary>
        public void Activate()
        {
            Visible = true;
        }

        /// <summary>
        /// Compares the revised document with the original into a new document, whose revisions are the runs of
        /// words deleted from the original and inserted into it. The new document becomes the active one.
        /// </summary>
        public Document CompareDocuments(Document OriginalDocument, Document RevisedDocument)
        {
            string[] original = Words(OriginalDocument.Content.Text);
            string[] revised = Words(RevisedDocument.Content.Text);

            // Longest common subsequence of the words, from the end.
            var common = new int[original.Length + 1, revised.Length + 1];
            for (int i = original.Length - 1; i >= 0; i--)
            {
                for (int j = revised.Length - 1; j >= 0; j--)
                {
                    common[i, j] = original[i] == revised[j] ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
                }
            }

            var result = new DocumentClass(this, "Compare Result " + (++_compareCount), "");
            int o = 0, r = 0;
            while (o < original.Length || r < revised.Length)
            {
                if (o < original.Length && r < revised.Length && original[o] == revised[r])
                {
                    result.Append(original[o], null);
                    o++;
                    r++;
                }
                else if (r == revised.Length || (o < original.Length && common[o + 1, r] >= common[o, r + 1]))
                {
                    result.Append(original[o], WdRevisionType.wdRevisionDelete);
                    o++;
                }
                else
                {
                    result.Append(revised[r], WdRevisionType.wdRevisionInsert);
                    r++;
                }
            }

            Documents.Add(result);
            return result;
        }

        private int _compareCount;

        /// <summary>
        /// Closes the open documents without saving and leaves the running object table.
        /// </summary>
        public void Quit()
        {
            foreach (Document document in Documents.ToArray())
            {
                document.Close(false, null, null);
            }
            if (_runningObjectToken != 0)
            {
                RevokeActiveObject(_runningObjectToken, IntPtr.Zero);
                _runningObjectToken = 0;
            }
        }

        private static string[] Words(string text)
        {
            return text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [DllImport("ole32.dll", PreserveSig = false)]
        private static extern void CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

        [DllImport("oleaut32.dll", PreserveSig = false)]
        private static extern void RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object punk, ref Guid clsid, uint flags, out uint token);

        [DllImport("oleaut32.dll", PreserveSig = false)]
        private static extern void RevokeActiveObject(uint token, IntPtr reserved);
    }

    /// <summary>
    /// Stand-in for the window of a document.
    /// </summary>
    public class Window
    {
        internal Window(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
