/*
 * Empty attribute class with no members, applied to LinkerPreserve.
 */
using System;

namespace Torrito.Recipes
{
    public class PreserveAttribute : Attribute
    {
    }
}
