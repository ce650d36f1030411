/*
 * Runs a caller-supplied action that copies values from a source into a destination object.
 */
using System;

namespace Torrito.Core.DomainMapping
{
    public static class PropertyMapper
    {
        public static void Map<TSource, TDestination>(TSource source, TDestination destination, Action<TSource, TDestination> mapAction)
        {
            mapAction(source, destination);
        }
    }
}
