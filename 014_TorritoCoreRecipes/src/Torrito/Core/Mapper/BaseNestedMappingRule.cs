using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Torrito.Core.Mapper
{
    /// <summary>
    /// A rule that hands parts of its source on to the rules named by GetSupportedRules, keyed by
    /// their source type. They are built in Initialize, after the constructor has run.
    /// </summary>
    public abstract class BaseNestedMappingRule<TSource, TTarget> : BaseMappingRule<TSource, TTarget>
        where TSource : class
        where TTarget : class
    {
        protected IDictionary<System.Type, IMappingRule> Rules { get; private set; } = new Dictionary<System.Type, IMappingRule>();

        protected abstract IEnumerable<IMappingRule> GetSupportedRules { get; }

        public override void Initialize()
        {
            base.Initialize();
            Rules = GetSupportedRules.ToDictionary(rule => rule.SourceType);
        }

        protected IMappingRule<TS, TT> GetRule<TS, TT>()
            where TS : class
            where TT : class
        {
            return (IMappingRule<TS, TT>)Rules[typeof(TS)];
        }

        /// <summary>
        /// A null source gives an empty list; elements mapped to null are left out.
        /// </summary>
        protected IReadOnlyList<TT> ConvertList<TS, TT>(IEnumerable<TS> source, CancellationToken ct = default(CancellationToken))
            where TS : class
            where TT : class
        {
            if (source == null)
            {
                return new TT[0];
            }

            var rule = GetRule<TS, TT>();
            return source.Select(element => rule.Map(element, true, ct)).Where(mapped => mapped != null).ToList();
        }
    }
}
