/*
 * Picks a mapping rule for a pair of types and hands the mapping to it. Initialize must run before
 * any mapping: Rules starts empty, so CanMap is false for every pair until then, and a null rule
 * set is kept as empty. Lookup walks Rules in order and the first rule whose CanMap accepts the
 * exact pair wins, so an earlier rule shadows a later one for the same pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Torrito.Core.Mapper
{
    /// <summary>
    /// Maps a source to a target through the first rule of the set created by CreateRuleSet that
    /// handles the pair of types.
    /// </summary>
    public abstract class BaseMapper : IMapper, ICreator
    {
        protected IReadOnlyList<IMappingRule> Rules { get; private set; } = new IMappingRule[0];

        protected abstract IReadOnlyList<IMappingRule> CreateRuleSet();

        public virtual void Initialize()
        {
            Rules = CreateRuleSet() ?? new IMappingRule[0];
        }

        public bool CanMap<TSource, TTarget>() => CanMap(typeof(TSource), typeof(TTarget));

        public bool CanMap(Type source, Type target) => FindRule(source, target) != null;

        public async Task<TTarget> MapAsync<TSource, TTarget>(TSource source, CancellationToken ct = default(CancellationToken), bool throwOnError = true)
        {
            // The rule is chosen by the declared TSource, not by the runtime type of source, and
            // the boxed result is cast back to TTarget.
            return (TTarget)await MapAsync(source, typeof(TSource), typeof(TTarget), ct, throwOnError);
        }

        public Task<object> MapAsync(object source, Type sourceType, Type targetType, CancellationToken ct = default(CancellationToken), bool throwOnError = true)
        {
            // With no rule this throws synchronously, before any task exists, so a caller sees it
            // even without awaiting.
            var rule = FindRule(sourceType, targetType)
                ?? throw new NotSupportedException($"No mapping rule from {sourceType} to {targetType}");
            return rule.MapAsync(source, throwOnError, ct);
        }

        IMappingRule FindRule(Type source, Type target) => Rules.FirstOrDefault(r => r.CanMap(source, target));
    }
}
