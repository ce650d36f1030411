using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Print;
using Android.Webkit;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Recipes.Services;

namespace Torrito.Application.Droid.Base.Services
{
    /// <summary>
    /// Prints HTML (a recipe, the purchase list) through Android printing: a WebView loads it and,
    /// once loaded, hands its print document to the print manager under the title.
    /// </summary>
    public class PrintService : IPrintService
    {
        // Held until the page has loaded and been handed on.
        private WebView _webView;

        public void Print(string html, string title)
        {
            var context = CurrentActivityHelper.CurrentContext;
            _webView = new WebView(context);
            _webView.SetWebViewClient(new PrintingClient(context, title));
            _webView.LoadDataWithBaseURL(null, html, "text/HTML", "UTF-8", null);
        }

        private class PrintingClient : WebViewClient
        {
            private readonly Context _context;
            private readonly string _title;

            public PrintingClient(Context context, string title)
            {
                _context = context;
                _title = title;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                var printManager = (PrintManager)_context.GetSystemService(Context.PrintService);
                printManager.Print(_title, view.CreatePrintDocumentAdapter(_title), new PrintAttributes.Builder().Build());
            }
        }
    }

    /// <summary>Plays a video in the device's player: a VIEW intent for the video's address.</summary>
    public class VideoPlayerService : IVideoPlayerService
    {
        public Task StartPlaybackForVideoUri(Uri videoUri)
        {
            var intent = new Intent(Intent.ActionView).SetDataAndType(Android.Net.Uri.Parse(videoUri.ToString()), "video/*");
            BrowserService.Start(intent);
            return Task.CompletedTask;
        }
    }
}
