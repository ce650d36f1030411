/*
 * Wraps a TimeSpan in a class, as the environment's GetAsync needs reference types.
 */
using System;

namespace Torrito.Core.Recipes.Extensions
{
    public class TimeSpanExtension
    {
        public TimeSpan Expiration { get; set; }
    }
}
