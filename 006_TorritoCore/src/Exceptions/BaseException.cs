using System;

namespace Torrito.Core.Exceptions
{
    /// <summary>
    /// Base of the app's own exceptions: carries the domain it was raised in and, where one is
    /// known, a message that can be shown to the user.
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(string domain, string message)
            : base(message)
        {
            Domain = domain;
        }

        public BaseException(string domain, Exception innerException, string message = null)
            : base(message, innerException)
        {
            Domain = domain;
        }

        /// <summary>
        /// The area the exception was raised in, e.g. "Conversion".
        /// </summary>
        public string Domain { get; }

        /// <summary>
        /// The localized text for the user; callers fall back to <see cref="Exception.Message"/> when it is empty.
        /// </summary>
        public string LocalizedMessage { get; set; }
    }
}
