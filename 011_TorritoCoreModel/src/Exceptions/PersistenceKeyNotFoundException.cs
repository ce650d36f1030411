/*
 * Exception for a key missing from persistent storage, with the key in its message.
 * PersistanceService.LoadFromPersistentStorage catches it and returns an empty dictionary.
 */
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Exceptions
{
    public class PersistenceKeyNotFoundException : BaseException
    {
        private const string ExceptionDomain = "Key not found while retrieving dictionary from the persistent storage";

        public PersistenceKeyNotFoundException(string key)
            : base(ExceptionDomain, $"Key not found: {key}")
		{

		}
    }
}
