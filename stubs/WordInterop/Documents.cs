// Stand-in for Microsoft.Office.Interop.Word.Documents, Document, _Document, Range, Revisions and WdRevisionType:
// documents read from text files, kept open in their Word until closed.

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Documents : IEnumerable<Document>
    {
        /// <summary>The error Word gives for a file it can't find.</summary>
        private const int ErrorFileNotFound = unchecked((int)0x800A1436);
        /// <summary>The error Word gives when a command can't be used on a document, e.g. one in Protected View.</summary>
        private const int ErrorCommandNotAvailable = unchecked((int)0x800A11FD);

        private readonly Application _application;
        private readonly List<Document> _documents = new List<Document>();

        internal Documents(Application application)
        {
            _application = application;
        }

        public int Count => _documents.Count;

        /// <summary>
        /// Opens a text file. Only the arguments that the program passes are here; ReadOnly and AddToRecentFiles
        /// change nothing, since the stand-in never saves and keeps no recent files.
        /// </summary>
        public Document Open(object FileName, object ReadOnly = null, object AddToRecentFiles = null)
        {
            string path = Path.GetFullPath((string)FileName);
            if (!File.Exists(path))
            {
                throw new COMException("This file could not be found: " + path, ErrorFileNotFound);
            }
            if (_application.UserControl && path.StartsWith(Path.GetFullPath(Path.GetTempPath()), StringComparison.Ordinal))
            {
                throw new COMException("The document opened in Protected View, where this command is not available: " + path, ErrorCommandNotAvailable);
            }

            var document = new DocumentClass(_application, path, File.ReadAllText(path));
            Add(document);
            return document;
        }

        internal void Add(Document document)
        {
            _documents.Add(document);
            _application.ActiveDocument = document;
        }

        internal void Remove(Document document)
        {
            _documents.Remove(document);
            if (_application.ActiveDocument == document)
            {
                _application.ActiveDocument = _documents.Count > 0 ? _documents[_documents.Count - 1] : null;
            }
        }

        internal Document[] ToArray() => _documents.ToArray();

        public IEnumerator<Document> GetEnumerator() => _documents.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface _Document
    {
        /// <summary>
        /// Closes the document. The stand-in never saves, so it takes the arguments and changes nothing on disk.
        /// </summary>
        void Close(object SaveChanges, object OriginalFormat, object RouteDocument);
    }

    public interface Document : _Document
    {
        string FullName { get; }

        Range Content { get; }

        Revisions Revisions { get; }

        void Activate();
    }

    public enum WdRevisionType
    {
        wdNoRevision = 0,
        wdRevisionInsert = 1,
        wdRevisionDelete = 2,
    }

    public class Range
    {
        internal Range(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    /// <summary>
    /// The revisions of a document: runs of inserted or deleted words.
    /// </summary>
    public class Revisions
    {
        private WdRevisionType _lastType;

        public int Count { get; private set; }

        internal void Add(WdRevisionType type)
        {
            if (type != _lastType)
            {
                Count++;
            }
            _lastType = type;
        }

        internal void Break()
        {
            _lastType = WdRevisionType.wdNoRevision;
        }
    }

    internal class DocumentClass : Document
    {
        private readonly Application _application;
        private readonly StringBuilder _text;

        internal DocumentClass(Application application, string fullName, string text)
        {
            _application = application;
            FullName = fullName;
            _text = new StringBuilder(text);
        }

        public string FullName { get; }

        public Range Content => new Range(_text.ToString());

        public Revisions Revisions { get; } = new Revisions();

        public void Activate()
        {
            _application.ActiveDocument = this;
        }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            _application.Documents.Remove(this);
        }

        /// <summary>
        /// Adds a word, as a revision of the given type or (with null) as unchanged text.
        /// </summary>
        internal void Append(string word, WdRevisionType? revision)
        {
            if (_text.Length > 0)
            {
                _text.Append(' ');
            }
            _text.Append(word);

            if (revision.HasValue)
            {
                Revisions.Add(revision.Value);
            }
            else
            {
                Revisions.Break();
            }
        }
    }
}
