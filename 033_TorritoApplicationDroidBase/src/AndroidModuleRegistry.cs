using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Application.Droid.Base
{
    /// <summary>
    /// Holds the app's Droid modules once they are created, so that screens find the module of a
    /// navigation entry.
    /// </summary>
    public class AndroidModuleRegistry
    {
        private readonly List<IDroidModule> _entries = new List<IDroidModule>();

        public static AndroidModuleRegistry Instance { get; } = new AndroidModuleRegistry();

        public IReadOnlyList<IDroidModule> Entries => _entries;

        /// <summary>Adds a module; one of the same type replaces the one registered before.</summary>
        public void Register(IDroidModule module)
        {
            if (module == null)
            {
                return;
            }

            _entries.RemoveAll(entry => entry.GetType() == module.GetType());
            _entries.Add(module);
        }

        /// <summary>The registered module of the given type, or null.</summary>
        public IDroidModule GetEntry(Type type)
        {
            return _entries.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetEntry<T>() where T : class, IDroidModule
        {
            return _entries.OfType<T>().FirstOrDefault();
        }
    }
}
