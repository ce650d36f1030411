using System;

namespace Torrito.Core.ObjectModel
{
    /// <summary>
    /// Marks code that is going to be deprecated; the text says when or why.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class DeprecationAttribute : Attribute
    {
        public DeprecationAttribute(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }
}
