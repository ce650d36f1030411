// Stand-in for the Akavache library (not served by NuGet): downloads through the cache. The bytes
// at a URL are fetched with HttpClient and stored under the URL as key; a later call returns the
// stored copy unless fetchAlways is set.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace Akavache
{
    public static class HttpMixin
    {
        private static readonly HttpClient Client = new HttpClient();

        public static IObservable<byte[]> DownloadUrl(this IBlobCache blobCache, string url, IDictionary<string, string> headers = null, bool fetchAlways = false, DateTimeOffset? absoluteExpiration = null)
        {
            return Download(blobCache, url, headers, fetchAlways, absoluteExpiration).ToObservable();
        }

        private static async Task<byte[]> Download(IBlobCache blobCache, string url, IDictionary<string, string> headers, bool fetchAlways, DateTimeOffset? absoluteExpiration)
        {
            if (!fetchAlways && await blobCache.GetCreatedAt(url) != null)
                return await blobCache.Get(url);
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            foreach (var header in headers ?? new Dictionary<string, string>())
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            using (var response = await Client.SendAsync(request))
            {
                response.EnsureSuccessStatusCode();
                var data = await response.Content.ReadAsByteArrayAsync();
                await blobCache.Insert(url, data, absoluteExpiration);
                return data;
            }
        }
    }
}
