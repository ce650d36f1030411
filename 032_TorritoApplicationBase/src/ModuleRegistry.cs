using System.Collections.Generic;
using System.Linq;

namespace Torrito.Application.Base
{
    /// <summary>
    /// Holds the app's modules once they are created; screens look their module up here.
    /// </summary>
    public class ModuleRegistry
    {
        private readonly List<IModule> _entries = new List<IModule>();

        public static ModuleRegistry Instance { get; } = new ModuleRegistry();

        public IReadOnlyList<IModule> Entries => _entries;

        /// <summary>
        /// Adds a module; a module of the same type replaces the one registered before.
        /// </summary>
        public void Register(IModule module)
        {
            if (module == null)
            {
                return;
            }

            _entries.RemoveAll(entry => entry.GetType() == module.GetType());
            _entries.Add(module);
        }

        /// <summary>
        /// Creates the app's modules through the factory and registers each one it knows.
        /// </summary>
        public void RegisterModules(IModuleFactory factory)
        {
            Register(factory.CreateModule<IAppliancesModule>());
            Register(factory.CreateModule<IOrderModule>());
            Register(factory.CreateModule<IServiceModule>());
            Register(factory.CreateModule<ISettingsModule>());
            Register(factory.CreateModule<IRecipesModule>());
        }

        /// <summary>
        /// The registered module of type <typeparamref name="T"/>, or null.
        /// </summary>
        public T GetEntry<T>() where T : class
        {
            return _entries.OfType<T>().FirstOrDefault();
        }

        public void ClearUserRelatedData()
        {
            foreach (var entry in _entries)
            {
                entry.ClearUserRelatedData();
            }
        }
    }
}
