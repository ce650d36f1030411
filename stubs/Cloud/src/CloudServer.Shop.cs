// Stand-in for the cloud's shop: takes the foreign order's quote requests of a signed-in user
// (POST Shop/QuoteRequest: the contact entries and the products with their counts) and keeps them
// in memory. Not the real service: no shop receives them.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Cloud
{
    public partial class CloudServer
    {
        /// <summary>The quote requests taken, oldest first, each with the e-mail of the user who sent it.</summary>
        public List<JObject> QuoteRequests { get; } = new List<JObject>();

        /// <summary>The answer to a shop request, or null when the path names none.</summary>
        (int, object)? Shop(string method, string[] path, string email, string body)
        {
            if (method != "POST" || path.FirstOrDefault() != "Shop" || path.ElementAtOrDefault(1) != "QuoteRequest") return null;
            var request = JObject.Parse(body);
            var products = (request["Products"] as JObject)?.Properties().ToList();
            if (products == null || !products.Any(p => (int)p.Value > 0))
                return (400, new { message = "Choose at least one product." });
            if (string.IsNullOrWhiteSpace((string)request["Contact"]?["Email"]))
                return (400, new { message = "An e-mail address is needed for the quote." });
            request["User"] = email;
            QuoteRequests.Add(request);
            return (204, null);
        }
    }
}
