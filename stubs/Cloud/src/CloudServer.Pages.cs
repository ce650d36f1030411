// Stand-in for the cloud's web pages that the app's side menu shows in WebViewActivity
// (<cloud>/privacy, /termsofuse, /imprint, /opensource): plain placeholder pages, served without
// a session. Not the real pages.
using System;
using System.Collections.Generic;

namespace Cloud
{
    public partial class CloudServer
    {
        /// <summary>An HTML answer (served as text/html).</summary>
        class HtmlPage
        {
            public string Html;
        }

        static readonly Dictionary<string, string> PageTitles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["privacy"] = "Data protection",
            ["termsofuse"] = "Terms of use",
            ["imprint"] = "Imprint",
            ["opensource"] = "Open source licences",
        };

        /// <summary>The page the path names, or null when it names none.</summary>
        static HtmlPage Page(string method, string root)
        {
            if (method != "GET" || !PageTitles.TryGetValue(root, out var title)) return null;
            return new HtmlPage { Html = $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body><h1>{title}</h1><p>Placeholder page of the cloud stand-in.</p></body></html>" };
        }
    }
}
