/*
 * Defines a DopException subtype built from a message, optionally wrapping the inner exception
 * that caused it.
 */
using System;
namespace Torrito.Core.Protocols
{
    public class DopObjectNotFoundexception : DopException
    {
        public DopObjectNotFoundexception(string message) 
            : base(message)
        {
        }

        public DopObjectNotFoundexception(string message, Exception exc)
            : base(message, exc)
        {
        }
    }
}
