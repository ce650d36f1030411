/*
 * Declares type conversion: check support with CanMap, then convert with MapAsync, either
 * generically or by runtime Type objects.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torrito.Core.Mapper
{
  public interface IMapper
  {
    bool CanMap<TSource, TTarget>();
    bool CanMap(Type source, Type target);
    /// <summary>
    /// Cancellation defaults to none and throwOnError defaults to true.
    /// </summary>
    Task<TTarget> MapAsync<TSource, TTarget>(TSource source, CancellationToken ct = default(CancellationToken), bool throwOnError = true);
    Task<object> MapAsync(object source, Type sourceType, Type targetType, CancellationToken ct = default(CancellationToken), bool throwOnError = true);
  }
}
