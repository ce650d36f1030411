/*
 * Severity levels, with values rising from VERBOSE (0) to ERROR (4).
 */
namespace Torrito.Logging
{
    public enum Severity
    {
        VERBOSE, DEBUG, INFO, WARNING, ERROR
    }
}
