/*
 * Exception for a missing platform dependency, such as the one PersistanceService throws when it
 * is given no storage implementation.
 */
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Exceptions
{
    public class PlatformDependenciesException : BaseException
    {
        private const string ExceptionDomain = "Platform Dependencies Exception";

        public PlatformDependenciesException(string message)
            : base(ExceptionDomain, message)
        {

        }
    }
}
