/*
 * Defines the exception to throw when an error code has no description; its message carries only
 * the numeric code.
 */
using System;

namespace DorbeVex.Common
{
    /// <summary>
    /// Заглушка для GetFoundWin32ErrorDescriptionException
    /// </summary>
    public class NotFoundWin32ErrorDescriptionException : Exception
    {
        public NotFoundWin32ErrorDescriptionException(uint errorCode)
            : base(String.Format("Error code is {0}", errorCode))
        { }
    }
}
