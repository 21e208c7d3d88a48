using System;
using System.Collections.Generic;

namespace JaldeNia.XML
{
    /// <summary>
    /// The path of element names from the root of an XML document to the element being read, as "a/b/c".
    /// </summary>
    public class BreadCrumbs
    {
        private readonly List<string> _names;

        /// <summary>
        /// The capacity is only the depth expected; the path grows beyond it as needed.
        /// </summary>
        public BreadCrumbs(int capacity)
        {
            _names = new List<string>(capacity);
        }

        public void GoForward(string name)
        {
            _names.Add(name);
        }

        public void GoBack()
        {
            if (_names.Count > 0)
            {
                _names.RemoveAt(_names.Count - 1);
            }
        }

        public override string ToString()
        {
            return string.Join("/", _names);
        }
    }
}
