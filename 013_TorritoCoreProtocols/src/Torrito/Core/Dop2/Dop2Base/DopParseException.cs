using Torrito.Core.Protocols;

namespace Torrito.Core.Dop2.Dop2Base
{
    /// <summary>
    /// Thrown for parse failures; inherits the "Torrito Dop: " message prefix from DopException.
    /// </summary>
    public class DopParseException : DopException
    {
        public DopParseException(string message) : base(message)
        {
        }
    }
}
