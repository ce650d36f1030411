/*
 * Declares a single source-to-target conversion rule: its two types, support checks, and untyped
 * synchronous and asynchronous mapping.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torrito.Core.Mapper
{
  public interface IMappingRule
  {
    Type SourceType { get; }

    Type TargetType { get; }

    bool CanMap<TSource, TTarget>();

    bool CanMap(Type sourceType, Type targetType);

    /// <summary>
    /// Here throwOnError comes before ct, the reverse of IMapper.MapAsync.
    /// </summary>
    Task<object> MapAsync(object source, bool throwOnError = true, CancellationToken ct = default(CancellationToken));

    object Map(object source, bool throwOnError = true, CancellationToken ct = default(CancellationToken));
  }

  /// <summary>
  /// Typed variant for reference types only, adding Map and MapAsync overloads that take TSource
  /// and return TTarget.
  /// </summary>
  public interface IMappingRule<TSource, TTarget> : IMappingRule
    where TSource : class
    where TTarget : class
  {
    Task<TTarget> MapAsync(TSource source, bool throwOnError = true, CancellationToken ct = default(CancellationToken));

    TTarget Map(TSource source, bool throwOnError = true, CancellationToken ct = default(CancellationToken));
  }
}
