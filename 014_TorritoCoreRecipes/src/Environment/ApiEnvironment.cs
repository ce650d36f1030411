using System;
using JetBrains.Annotations;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Serialization;

namespace Torrito.Core.Recipes.Environment
{
    public class ApiEnvironment : BaseApiEnvironment
    {
        /// <summary>
        /// Not null-checked here; a null service fails only when BaseUri is first read.
        /// </summary>
        private IEnvironmentService _environmentService { get; }

        public ApiEnvironment([NotNull] IKeyValueCacheService cacheService, 
            [NotNull] IEnvironmentService environmentService) 
            : base(cacheService)
        {
            _environmentService = environmentService;
        }

        /// <summary>
        /// Read on every access, so a change in the environment service's URL applies to every
        /// default address, though not to URIs set through the Set... members.
        /// </summary>
        protected override Uri BaseUri => new Uri(_environmentService.RestRecipesUrl);
    }
}
