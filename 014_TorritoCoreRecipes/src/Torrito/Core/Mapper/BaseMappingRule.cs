using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torrito.Core.Mapper
{
    /// <summary>
    /// A rule mapping TSource to TTarget. Subclasses write the protected Map; the public Map
    /// returns null instead of throwing when throwOnError is false.
    /// </summary>
    public abstract class BaseMappingRule<TSource, TTarget> : IMappingRule<TSource, TTarget>, ICreator
        where TSource : class
        where TTarget : class
    {
        public Type SourceType => typeof(TSource);

        public Type TargetType => typeof(TTarget);

        public virtual void Initialize()
        {
        }

        public bool CanMap<TS, TT>() => CanMap(typeof(TS), typeof(TT));

        public bool CanMap(Type sourceType, Type targetType) => sourceType == SourceType && targetType == TargetType;

        public virtual TTarget Map(TSource source, bool throwOnError = true, CancellationToken ct = default(CancellationToken))
        {
            try
            {
                return Map(source, ct);
            }
            catch (Exception) when (!throwOnError)
            {
                return null;
            }
        }

        protected abstract TTarget Map(TSource source, CancellationToken ct = default(CancellationToken));

        public Task<TTarget> MapAsync(TSource source, bool throwOnError = true, CancellationToken ct = default(CancellationToken))
        {
            return Task.Run(() => Map(source, throwOnError, ct), ct);
        }

        public object Map(object source, bool throwOnError = true, CancellationToken ct = default(CancellationToken))
        {
            return Map((TSource)source, throwOnError, ct);
        }

        public async Task<object> MapAsync(object source, bool throwOnError = true, CancellationToken ct = default(CancellationToken))
        {
            return await MapAsync((TSource)source, throwOnError, ct);
        }

        /// <summary>
        /// Null or whitespace gives null; any other text is handed to T's string constructor
        /// (e.g. new Uri(value)).
        /// </summary>
        protected T ConvertIfNotNullOrWhiteSpace<T>(string value) where T : class
        {
            return string.IsNullOrWhiteSpace(value) ? null : (T)Activator.CreateInstance(typeof(T), value);
        }
    }
}
