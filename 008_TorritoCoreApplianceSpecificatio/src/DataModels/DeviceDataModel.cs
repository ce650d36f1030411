/*
 * Declares four plain enums of named constants with no methods or logic.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    /// <summary>
    /// Values are implicit, numbered from zero in declaration order, so reordering members changes
    /// their numbers.
    /// </summary>
    public enum TranslationKey
    {
        programName,
        programInfo,
        dryingStepSet
    }

    public enum RestMethod
    {
        GET,
        POST,
        PUT,
        DELETE,
        OPTION,
        HEAD,
        TRACE,
        CONNECT,
    }

    public enum NumeralSystem
    {
        BINARY,
        DECIMAL,
        OCTAL,
        HEX,
    }

    /// <summary>
    /// Holds a single member, whose value is zero.
    /// </summary>
    public enum SelectionTranslationKey
    {
        extras,
    }
}
