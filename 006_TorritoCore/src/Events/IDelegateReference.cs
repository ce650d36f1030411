/*
 * Exposes a delegate through Target; visible only inside this assembly.
 */
using System;

namespace Torrito.Core.Events
{
    internal interface IDelegateReference
    {
        Delegate Target { get; }
    }
}
