using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.Modules.Base
{
    /// <summary>
    /// Creates the Droid module of a portable module: the app's class that derives from
    /// BaseDroidModule of the module's type, built with its parameterless constructor. An app's
    /// factory handles its own modules and hands the rest on to this one.
    /// </summary>
    public class BaseDroidModuleFactory
    {
        public BaseDroidModuleFactory(ApplicationGestalt configuration)
        {
            Configuration = configuration;
        }

        public ApplicationGestalt Configuration { get; }

        /// <summary>The Droid module for <paramref name="module"/>, or null when the app has none.</summary>
        public virtual IDroidModule CreateModule(IModule module)
        {
            if (module == null)
            {
                return null;
            }

            var moduleType = module.GetType();
            var droidModuleType = AppTypes().FirstOrDefault(type => !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null
                                                                    && ShownModuleType(type) == moduleType);
            return droidModuleType == null ? null : (IDroidModule)Activator.CreateInstance(droidModuleType);
        }

        /// <summary>The TModule of the BaseDroidModule that the type derives from, or null.</summary>
        private static Type ShownModuleType(Type type)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                if (current.IsGenericType && current.GetGenericTypeDefinition() == typeof(BaseDroidModule<>))
                {
                    return current.GetGenericArguments()[0];
                }
            }

            return null;
        }

        private static IEnumerable<Type> AppTypes()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetName().Name.StartsWith("Torrito", StringComparison.Ordinal)))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }

                foreach (var type in types)
                {
                    yield return type;
                }
            }
        }
    }
}
