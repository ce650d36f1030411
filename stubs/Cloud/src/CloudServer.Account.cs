// Stand-in for the cloud's account calls that the user form makes: the user form's layout, the
// sign-up of a new user (kept with the other users, who can then sign in) and the change of the
// signed-in user's data. Not the real service: one form for every locale.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Cloud
{
    public partial class CloudServer
    {
        /// <summary>The account calls made without a session; null when the request is none of them.</summary>
        (int, object)? AccountWithoutSession(string method, string root, string body)
        {
            if (method == "GET" && root == "UserForm") return (200, _data["userForm"]);
            if (method != "POST" || root != "SignUp") return null;

            var user = JObject.Parse(body);
            var email = (string)user["Email"];
            var password = (string)user["Password"];
            if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password)) return (400, new { message = "An e-mail address and a password are needed." });
            if (Users.Any(u => string.Equals((string)u["Email"], email, StringComparison.OrdinalIgnoreCase))) return (409, new { message = "An account with this e-mail address exists already." });
            user.Remove("Password");
            ((JArray)_data["users"]).Add(new JObject { ["Email"] = email, ["Password"] = password, ["Profile"] = user });
            return (201, null);
        }

        /// <summary>The signed-in user's changed data replaces the kept one; the e-mail address stays.</summary>
        static (int, object) UpdateUser(JToken profile, string body)
        {
            var changed = JObject.Parse(body);
            changed.Remove("Email");
            changed.Remove("Password");
            ((JObject)profile["Profile"]).Merge(changed, new JsonMergeSettings { MergeNullValueHandling = MergeNullValueHandling.Merge });
            return (204, null);
        }
    }
}
