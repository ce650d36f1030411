using System;

namespace Torrito.Core.Mapper
{
    /// <summary>
    /// Creates mappers and mapping rules with the given constructor arguments and runs their
    /// Initialize, so rule sets are built only after construction.
    /// </summary>
    public class MapperBuilder
    {
        public T Create<T>(params object[] args) where T : class
        {
            var created = (T)Activator.CreateInstance(typeof(T), args);
            (created as ICreator)?.Initialize();
            return created;
        }
    }
}
