// Stand-in for the remote recipes cloud: a plain HTTP server on 127.0.0.1 that answers the paths
// Torrito.Core.Recipes calls (recipes, groups, slideshow, videos, favorites, purchase list,
// programs, health encyclopedia) from the data it keeps (data.json, "{base}" = its own address).
// Not the real service: no sign-in, no languages; favourites, ratings, notes and the purchase
// list are kept in memory while it runs; programs sent to an appliance (one of the programs its
// recipes' steps name) are kept in Programs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace RecipesCloud
{
    public class RecipesCloudServer : IDisposable
    {
        const int DefaultPageSize = 20;
        readonly HttpListener _listener = new HttpListener();
        readonly JObject _data;
        readonly HashSet<string> _favorites = new HashSet<string>();
        readonly Dictionary<string, string> _notes = new Dictionary<string, string>();
        readonly Dictionary<string, int> _userRatings = new Dictionary<string, int>();
        readonly Dictionary<string, JObject> _purchaseList = new Dictionary<string, JObject>();
        readonly object _lock = new object();

        /// <summary>Starts on the given port (0 picks a free one); data defaults to the embedded data.json.</summary>
        public RecipesCloudServer(int port = 0, string data = null)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = $"http://127.0.0.1:{port}/";
            _data = JObject.Parse((data ?? DefaultData).Replace("{base}", BaseUrl));
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(Loop);
        }

        public string BaseUrl { get; }

        /// <summary>Every program sent to an appliance, as "program fabrication-number", oldest first.</summary>
        public List<string> Programs { get; } = new List<string>();

        public static string DefaultData
        {
            get
            {
                using (var stream = typeof(RecipesCloudServer).Assembly.GetManifestResourceStream("RecipesCloud.data.json"))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (var server = new RecipesCloudServer(port, args.Length > 1 ? File.ReadAllText(args[1]) : null))
            {
                Console.WriteLine($"Recipes cloud stand-in listening on {server.BaseUrl} (Ctrl+C to stop)");
                new System.Threading.ManualResetEvent(false).WaitOne();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            int status;
            JToken answer;
            try
            {
                var segments = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                lock (_lock)
                {
                    (status, answer) = Route(request.HttpMethod, segments, request.QueryString, body);
                }
            }
            catch (Exception ex)
            {
                (status, answer) = (400, new JObject { ["code"] = "bad_request", ["message"] = ex.Message });
            }

            var response = context.Response;
            response.StatusCode = status;
            if (answer != null)
            {
                var bytes = Encoding.UTF8.GetBytes(answer.ToString());
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        (int, JToken) Route(string method, string[] path, System.Collections.Specialized.NameValueCollection query, string body)
        {
            var resource = path.FirstOrDefault();
            var id = path.Length > 1 ? path[1] : null;
            var sub = path.Length > 2 ? path[2] : null;

            switch ($"{method} {resource}")
            {
                case "GET recipes" when id == null:
                    return (200, Search(query));
                case "GET recipes" when sub == null:
                    var recipe = FindRecipe(id);
                    return recipe == null ? NotFound() : (200, Detail(recipe));
                case "GET recipes" when sub == "similars":
                    var source = FindRecipe(id);
                    if (source == null) return NotFound();
                    var similars = Recipes().Where(r => (string)r["id"] != id && (string)r["mainTagId"] == (string)source["mainTagId"]);
                    return (200, Page("recipes/" + id + "/similars/", similars.Select(r => Hit(r, null)).ToList(), query));
                case "POST recipes" when sub == "rating":
                    var rated = FindRecipe(id);
                    if (rated == null) return NotFound();
                    var stars = (int)JObject.Parse(body)["rating"];
                    if (stars < 1 || stars > 5) return (400, null);
                    rated["ratings"]["raw"][stars.ToString()] = (int)rated["ratings"]["raw"][stars.ToString()] + 1;
                    _userRatings[id] = stars;
                    return (204, null);
                case "POST recipes" when sub == "notes":
                    if (FindRecipe(id) == null) return NotFound();
                    _notes[id] = (string)JObject.Parse(body)["notes"];
                    return (201, null);
                case "GET groups":
                    var groups = ((JArray)_data["groups"]).Select(g => new JObject
                    {
                        ["id"] = g["id"], ["name"] = g["name"], ["isExpanded"] = g["isExpanded"], ["sortOrder"] = g["sortOrder"],
                        ["tags"] = new JArray(g["tagIds"].Select(t => Tag((string)t)))
                    }).ToList<JToken>();
                    return (200, Page("groups/", groups, query));
                case "GET slideshow":
                    var slides = ((JArray)_data["slideshow"]).Select(s =>
                    {
                        var slide = new JObject { ["imageUri"] = s["imageUri"], ["title"] = s["title"], ["targetUri"] = s["targetUri"] };
                        if (s["tagId"] != null) slide["tag"] = Tag((string)s["tagId"]);
                        return (JToken)slide;
                    }).ToList();
                    return (200, Page("slideshow/", slides, query));
                case "GET videos":
                    var videos = ((JArray)_data["videos"]).Where(v =>
                        (query["type"] == null || (string)v["type"] == query["type"]) &&
                        (query["search"] == null || ((string)v["title"]).IndexOf(query["search"], StringComparison.OrdinalIgnoreCase) >= 0));
                    return (200, Page("videos/", videos.ToList(), query));
                case "GET health":
                    return (200, _data["health"]);
                case "GET favorites":
                    return (200, Page("favorites/", Recipes().Where(r => _favorites.Contains((string)r["id"])).Select(r => Hit(r, null)).ToList(), query));
                case "POST favorites":
                    var favoriteId = (string)JObject.Parse(body)["recipe"]["id"];
                    if (FindRecipe(favoriteId) == null) return NotFound();
                    _favorites.Add(favoriteId);
                    return (201, null);
                case "DELETE favorites":
                    return _favorites.Remove(query["recipeId"] ?? "") ? (204, null) : NotFound();
                case "GET purchase-list" when id == null:
                    return (200, new JObject { ["purchaseList"] = new JArray(_purchaseList.Values) });
                case "POST purchase-list" when id == null:
                    return AddToPurchaseList((JObject)JObject.Parse(body)["recipe"]);
                case "DELETE purchase-list" when id == null:
                    return _purchaseList.Remove(query["recipeId"] ?? "") ? (204, null) : NotFound();
                case "POST purchase-list" when id == "groceries":
                    foreach (var update in JObject.Parse(body)["updates"])
                    {
                        if (!_purchaseList.TryGetValue((string)update["recipeId"] ?? "", out var entry)) return NotFound();
                        var grocery = entry["groceries"].FirstOrDefault(g => (string)g["blsKey"] == (string)update["groceryId"]);
                        if (grocery == null) return NotFound();
                        var checkedAt = (string)update["checkedAt"];
                        grocery["checkedAt"] = string.IsNullOrEmpty(checkedAt) ? null : checkedAt;
                    }
                    return (200, null);
                case "POST programs" when id != null:
                    var fabNr = (string)JObject.Parse(body)["fabNr"];
                    if (string.IsNullOrEmpty(fabNr)) return (400, null);
                    if (!Recipes().SelectMany(r => r.SelectTokens("formulationSteps[*].settings[*].program")).Any(p => ((string)p).TrimEnd('/').EndsWith("/programs/" + id))) return NotFound();
                    Programs.Add($"{id} {fabNr}");
                    return (204, null);
                default:
                    return NotFound();
            }
        }

        (int, JToken) AddToPurchaseList(JObject request)
        {
            var recipe = FindRecipe((string)request["id"]);
            if (recipe == null) return NotFound();
            if (_purchaseList.ContainsKey((string)recipe["id"])) return (409, null);

            var factor = (float)request["scalingFactor"];
            var servings = (JObject)recipe["servings"].DeepClone();
            servings["quantity"] = (float)servings["quantity"] * factor;
            var groceries = recipe["ingredients"].Select(i => new JObject
            {
                ["blsKey"] = i["grocery"]["id"], ["checkedAt"] = null, ["grocery"] = i["grocery"],
                ["quantity"] = i["quantity"] == null ? null : (JToken)((float)i["quantity"] * factor)
            });
            _purchaseList[(string)recipe["id"]] = new JObject
            {
                ["groceries"] = new JArray(groceries), ["recipe"] = Shrinked(recipe), ["servings"] = servings
            };
            return (200, null);
        }

        /// <summary>
        /// search: every word in the title is a perfect match, some words a partial one; tags: all
        /// given tags perfect, some partial; maxage: released within that many days.
        /// </summary>
        JObject Search(System.Collections.Specialized.NameValueCollection query)
        {
            var words = (query["search"] ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var tagIds = (query["tags"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var maxAge = query["maxage"] == null ? (int?)null : int.Parse(query["maxage"]);

            var hits = new List<(JObject recipe, bool perfect)>();
            foreach (var recipe in Recipes())
            {
                if (maxAge != null && DateTime.Parse((string)recipe["releaseDate"]) < DateTime.UtcNow.Date.AddDays(-maxAge.Value)) continue;
                var wordHits = words.Count(w => ((string)recipe["title"]).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
                var tagHits = tagIds.Count(t => recipe["tagIds"].Any(rt => (string)rt == t));
                if ((words.Length > 0 && wordHits == 0) || (tagIds.Length > 0 && tagHits == 0)) continue;
                hits.Add((recipe, wordHits == words.Length && tagHits == tagIds.Length));
            }

            var ordered = hits.OrderByDescending(h => h.perfect).ToList();
            var result = Page("recipes/", ordered.Select(h => Hit(h.recipe, h.perfect ? "perfect" : "partial")).ToList(), query);
            result["meta"]["perfect_matches"] = hits.Count(h => h.perfect);
            result["meta"]["partial_matches"] = hits.Count(h => !h.perfect);
            return result;
        }

        JObject Page(string resource, IList<JToken> items, System.Collections.Specialized.NameValueCollection query)
        {
            var page = Math.Max(1, int.Parse(query["page"] ?? "1"));
            var size = Math.Max(1, int.Parse(query["pagesize"] ?? DefaultPageSize.ToString()));
            var pages = Math.Max(1, (items.Count + size - 1) / size);
            string Link(int p) => $"{BaseUrl}{resource}?page={p}&pagesize={size}";
            return new JObject
            {
                ["data"] = new JArray(items.Skip((page - 1) * size).Take(size)),
                ["links"] = new JObject
                {
                    ["first"] = Link(1), ["last"] = Link(pages),
                    ["next"] = page < pages ? Link(page + 1) : null, ["prev"] = page > 1 ? Link(page - 1) : null
                },
                ["meta"] = new JObject { ["count"] = items.Count, ["page"] = page, ["pages"] = pages }
            };
        }

        IEnumerable<JObject> Recipes() => ((JArray)_data["recipes"]).Cast<JObject>();

        JObject FindRecipe(string id) => Recipes().FirstOrDefault(r => (string)r["id"] == id);

        JToken Tag(string id) => _data["tags"][id]?.DeepClone();

        static (int, JToken) NotFound() => (404, new JObject { ["code"] = "not_found" });

        JToken Hit(JObject recipe, string matchType)
        {
            var hit = new JObject { ["recipe"] = Shrinked(recipe) };
            if (matchType != null) hit["matchType"] = matchType;
            return hit;
        }

        JObject Shrinked(JObject recipe)
        {
            var id = (string)recipe["id"];
            var ratings = (JObject)recipe["ratings"].DeepClone();
            if (_userRatings.TryGetValue(id, out var user)) ratings["user"] = user;
            var shrinked = new JObject();
            foreach (var key in new[] { "id", "title", "creator", "durations", "mainTagId", "releaseDate", "thumbnailImage" })
                shrinked[key] = recipe[key]?.DeepClone();
            shrinked["isFavorite"] = _favorites.Contains(id);
            shrinked["ratings"] = ratings;
            shrinked["tags"] = new JArray((recipe["tagIds"] ?? new JArray()).Select(t => Tag((string)t)));
            shrinked["videos"] = new JArray((recipe["videoIds"] ?? new JArray()).Select(v => _data["videos"].First(x => (string)x["id"] == (string)v).DeepClone()));
            return shrinked;
        }

        /// <summary>The full recipe: its stored fields with tags, videos and user data resolved.</summary>
        JObject Detail(JObject recipe)
        {
            var detail = (JObject)recipe.DeepClone();
            detail.Remove("tagIds");
            detail.Remove("videoIds");
            detail.Remove("thumbnailImage");
            foreach (var property in Shrinked(recipe).Properties())
                detail[property.Name == "thumbnailImage" ? "thumbnailimage" : property.Name] = property.Value;
            if (_notes.TryGetValue((string)recipe["id"], out var note)) detail["note"] = note;
            return detail;
        }
    }
}
