/*
 * Exception that carries a VersionCheckErrorCode next to its message, so callers can branch on
 * Code instead of parsing text.
 */
using System;

namespace JaldeNia.Version
{
    public class VersionCheckException : Exception
    {
        private VersionCheckErrorCode _errorCode;

        /// <summary>
        /// Leaves _errorCode unassigned, so Code returns the enum's default value.
        /// </summary>
        public VersionCheckException()
        {
        }

        public VersionCheckException(string message, VersionCheckErrorCode errorCode)
            : base(message)
        {
            _errorCode = errorCode;
        }

        public VersionCheckException(string message, Exception inner,
						VersionCheckErrorCode errorCode)
            : base(message, inner)
        {
            _errorCode = errorCode;
        }

        public VersionCheckErrorCode Code
        {
            get { return _errorCode; }
        }
    }
}
