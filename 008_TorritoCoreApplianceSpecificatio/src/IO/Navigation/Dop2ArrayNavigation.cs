using System;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.ApplianceSpecification.IO.Navigation
{
    /// <summary>
    /// Steps into DOP2 arrays for the "[n]" part of a path segment.
    /// </summary>
    public abstract class Dop2ArrayNavigation
    {
        /// <summary>
        /// Picks element arrayIndex of a DOP2 array attribute. An attribute that is no array throws
        /// ArgumentException; an index outside the array throws ArgumentOutOfRangeException.
        /// </summary>
        protected Dop2Attribute GetArrayNavigationAttribute(Dop2Attribute array, int arrayIndex)
        {
            if (!(array is IDop2Collection collection))
            {
                throw new ArgumentException("Given object is not a Dop2 Array");
            }
            return collection.GetDop2Objects()[arrayIndex];
        }
    }
}

namespace Torrito.Core.ApplianceSpecification.IO
{
    public partial class Dop2JsonPathNavigator : Navigation.Dop2ArrayNavigation
    {
    }
}
