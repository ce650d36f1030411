using System;

namespace Torrito.Core.Exceptions
{
    /// <summary>
    /// Thrown when a domain model of type <typeparamref name="TModel"/> cannot be created from the given values.
    /// </summary>
    public class DomainModelCreationException<TModel> : BaseException
    {
        private const string ExceptionDomain = "DomainModelCreation";

        public DomainModelCreationException(string identifier = null, Exception innerException = null)
            : base(ExceptionDomain, innerException, $"Could not create {typeof(TModel).Name} ({identifier}): {innerException?.Message}")
        {
            Identifier = identifier;
        }

        /// <summary>
        /// What identifies the model that failed, as the caller gave it.
        /// </summary>
        public string Identifier { get; }
    }
}
