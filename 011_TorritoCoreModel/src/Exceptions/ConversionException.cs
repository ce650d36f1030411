/*
 * Exception for failed value conversions, such as IPAddress parsing. Both constructors pass the
 * fixed domain "Conversion" to BaseException, and the second also forwards an inner exception.
 */
using System;
using Torrito.Core.Exceptions;

namespace Torrito.Core.Model.Exceptions
{
    public class ConversionException : BaseException
    {
        private const string ExceptionDomain = "Conversion";

        public ConversionException(string message)
            : base(ExceptionDomain, message)
        {
            
        }


        public ConversionException(string message, Exception innerexception)
            : base(ExceptionDomain, innerexception, message)
        {
            
        }
    }
}
