/*
 * ArgumentNullException whose message asks the caller to pass an empty list instead of null when
 * there is no data.
 */
using System;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Exceptions
{
    public class EmptyListRequiredException : ArgumentNullException
    {
        public EmptyListRequiredException(string argumentName)
            : base(argumentName, "Please provide empty list instead of null, if there's no data")
        {
        }
    }
}
