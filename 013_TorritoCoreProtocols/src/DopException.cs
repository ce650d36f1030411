/*
 * Defines the protocol's base exception, which puts a fixed tag in front of every message before
 * passing it to Exception.
 */
using System;

namespace Torrito.Core.Protocols
{
    public class DopException : Exception
    {
        public DopException(string message) : base("Torrito Dop: " + message) { }

        public DopException(string message,Exception innerException) : base("Torrito Dop:" + message+"\n InnerExceptionMessage: " + innerException.Message, innerException) { }

        private const string ExceptionText = "Torrito Dop";
    }
}
