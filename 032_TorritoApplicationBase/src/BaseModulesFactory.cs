using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torrito.Application.Base.Enums;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Base
{
    /// <summary>
    /// Creates the modules of the app. The modules live in the parts above this one, so the
    /// factory finds the class that implements the requested module interface among the app's
    /// assemblies and builds it: the gestalt and the enabled device types are handed in, every
    /// other constructor argument is built the same way from the class that implements it.
    /// An app's factory handles its own modules and hands the rest on to this one.
    /// </summary>
    public class BaseModulesFactory : IModuleFactory
    {
        private const int MaxDepth = 4;

        public BaseModulesFactory(ApplicationGestalt gestalt, List<DeviceTypeEnum> enabledDeviceTypes)
        {
            Gestalt = gestalt;
            EnabledDeviceTypes = enabledDeviceTypes ?? new List<DeviceTypeEnum>();
        }

        public ApplicationGestalt Gestalt { get; }

        public List<DeviceTypeEnum> EnabledDeviceTypes { get; }

        /// <summary>
        /// Creates the module implementing <typeparamref name="TModule"/>, or null when no class of the app implements it.
        /// </summary>
        public virtual IModule CreateModule<TModule>() where TModule : IModule
        {
            return Create(typeof(TModule), 0) as IModule;
        }

        private object Create(Type type, int depth)
        {
            if (type == typeof(ApplicationGestalt))
            {
                return Gestalt;
            }

            if (type == typeof(List<DeviceTypeEnum>))
            {
                return EnabledDeviceTypes;
            }

            if (depth > MaxDepth || type.IsValueType || type == typeof(string))
            {
                return null;
            }

            var implementation = FindImplementation(type);
            if (implementation == null)
            {
                return null;
            }

            foreach (var constructor in implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var arguments = new List<object>();
                foreach (var parameter in constructor.GetParameters())
                {
                    var argument = Create(parameter.ParameterType, depth + 1);
                    if (argument == null && parameter.HasDefaultValue)
                    {
                        argument = parameter.DefaultValue;
                    }
                    else if (argument == null)
                    {
                        break;
                    }

                    arguments.Add(argument);
                }

                if (arguments.Count == constructor.GetParameters().Length)
                {
                    return constructor.Invoke(arguments.ToArray());
                }
            }

            return null;
        }

        private Type FindImplementation(Type type)
        {
            if (!type.IsInterface && !type.IsAbstract)
            {
                return type;
            }

            return AppAssemblies()
                .SelectMany(LoadableTypes)
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.IsVisible
                                     && type.IsAssignableFrom(t) && t.GetConstructors().Length > 0);
        }

        /// <summary>
        /// The loaded assemblies and, transitively, the app's assemblies that the app factory and the
        /// entry assembly reference (they may not be loaded yet).
        /// </summary>
        private IEnumerable<Assembly> AppAssemblies()
        {
            var assemblies = new Dictionary<string, Assembly>();
            var pending = new Stack<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            pending.Push(GetType().Assembly);
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                pending.Push(entry);
            }

            while (pending.Count > 0)
            {
                var assembly = pending.Pop();
                if (assembly.IsDynamic || assemblies.ContainsKey(assembly.FullName))
                {
                    continue;
                }

                assemblies[assembly.FullName] = assembly;
                foreach (var reference in assembly.GetReferencedAssemblies().Where(r => r.Name.StartsWith("Torrito", StringComparison.Ordinal)))
                {
                    try
                    {
                        pending.Push(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                        // An assembly that cannot be loaded holds no module.
                    }
                }
            }

            return assemblies.Values.Where(a => a.GetName().Name.StartsWith("Torrito", StringComparison.Ordinal) || a == GetType().Assembly || a == entry);
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
