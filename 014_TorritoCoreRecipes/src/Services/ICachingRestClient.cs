using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torrito.Core.Recipes.Services
{
    /// <remarks>
    /// This API consumer is bound to No-SQL database cache like akavache to reduce internet connectionless reliance
    /// </remarks>
    public interface ICachingRestClient
    {
        /// <summary>
        /// Returns the body as raw text; expiration null leaves the caching policy to the
        /// implementation.
        /// </summary>
        Task<string> GetResponseBody(string uri,
                                     TimeSpan? expiration = null,
                                     CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Same contract as GetResponseBody for endpoints called without the secured channel.
        /// </summary>
        Task<string> GetInsecureResponseBody(string uri,
                                     TimeSpan? expiration = null,
                                     CancellationToken ct = default(CancellationToken));
    }
}
