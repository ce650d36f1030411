/*
 * Reads a DomainProperty as a boolean by matching its runtime type against a fixed list. A bool
 * property returns its own value. The eight integer-backed kinds count as true only when they hold
 * exactly 1. A string property is true only for bool.TrueString, and any other type gives false.
 * The argument must be non-null, since GetType is called on it.
 */
namespace Torrito.Core.Model.Extensions
{
    using Torrito.Core.Model.Devices;


    public static class IDomainPropertyExtension
    {
        public static bool ToBoolean(this IDomainProperty domainProperty)
        {
            // This compares exact runtime types, not assignability, so a derived class that is not
            // named here fails every check and returns false.
            if (typeof(DomainProperty<bool>).Equals(domainProperty.GetType()))
            {
                return ((DomainProperty<bool>)domainProperty).Value;
            }
            else if (typeof(DomainProperty<int>).Equals(domainProperty.GetType()) ||
                typeof(DomainProperty<long>).Equals(domainProperty.GetType()) ||
                typeof(DomainProperty<uint>).Equals(domainProperty.GetType()) ||
                typeof(DomainProperty<ulong>).Equals(domainProperty.GetType()) ||
                typeof(DomainPropertyEnum<int>).Equals(domainProperty.GetType()) ||
                typeof(DomainPropertyEnum<long>).Equals(domainProperty.GetType()) ||
                typeof(DomainPropertyEnum<uint>).Equals(domainProperty.GetType()) ||
                typeof(DomainPropertyEnum<ulong>).Equals(domainProperty.GetType()))
            {
                // The initial 1 is always overwritten, because the outer condition guarantees that
                // one branch below matches.
                long value = 1;

                if (typeof(DomainProperty<int>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainProperty<int>)domainProperty).Value;
                }
                else if (typeof(DomainProperty<long>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainProperty<long>)domainProperty).Value;
                }
                else if (typeof(DomainProperty<uint>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainProperty<uint>)domainProperty).Value;
                }
                else if (typeof(DomainProperty<ulong>).Equals(domainProperty.GetType()))
                {
                    // In an unchecked context the cast wraps values above long.MaxValue to
                    // negatives, none of which equal 1, so only a stored 1 gives true.
                    value = (long)((DomainProperty<ulong>)domainProperty).Value;
                }
                else if (typeof(DomainPropertyEnum<int>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainPropertyEnum<int>)domainProperty).Value;
                }
                else if (typeof(DomainPropertyEnum<long>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainPropertyEnum<long>)domainProperty).Value;
                }
                else if (typeof(DomainPropertyEnum<uint>).Equals(domainProperty.GetType()))
                {
                    value = ((DomainPropertyEnum<uint>)domainProperty).Value;
                }
                else if (typeof(DomainPropertyEnum<ulong>).Equals(domainProperty.GetType()))
                {
                    value = (long)((DomainPropertyEnum<ulong>)domainProperty).Value;
                }

                // Only exactly 1 gives true. Example: a DomainProperty<int> holding 2 returns
                // false, as do 0 and -1.
                return 1 == value;
            }
            else if (typeof(DomainProperty<string>).Equals(domainProperty.GetType()))
            {
                // The comparison is ordinal and case-sensitive, so "True" passes while "true" does
                // not, and a null Value gives false.
                return bool.TrueString.Equals(((DomainProperty<string>)domainProperty).Value);
            }

            return false;
        }
    }
}
