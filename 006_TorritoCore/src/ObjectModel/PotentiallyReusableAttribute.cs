using System;

namespace Torrito.Core.ObjectModel
{
    /// <summary>
    /// Marks code that could move to a shared library; the optional text says why.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class PotentiallyReusableAttribute : Attribute
    {
        public PotentiallyReusableAttribute(string description = null)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
