// Stand-in for the Xamarin.Android host (Mono.Android): Android.Print and Android.Widget.Toast.
// Nothing is printed or drawn: the print manager keeps the jobs handed to it with the document
// their adapter holds, and a toast keeps the last text shown.
using System.Collections.Generic;
using Android.Content;

namespace Android.Print
{
    /// <summary>Holds the document it writes for a print job (the HTML of a WebView).</summary>
    public class PrintDocumentAdapter : Java.Lang.Object
    {
        public PrintDocumentAdapter(string document) { Document = document; }
        public string Document { get; }
    }

    public sealed class PrintAttributes : Java.Lang.Object
    {
        public sealed class Builder : Java.Lang.Object
        {
            public PrintAttributes Build() => new PrintAttributes();
        }
    }

    public sealed class PrintJobInfo : Java.Lang.Object
    {
        public PrintJobInfo(string label) { Label = label; }
        public string Label { get; }
    }

    public sealed class PrintJob : Java.Lang.Object
    {
        public PrintJob(string label, string document) { Info = new PrintJobInfo(label); Document = document; }
        public PrintJobInfo Info { get; }
        public string Document { get; }
    }

    /// <summary>Keeps every job it was given, in order.</summary>
    public class PrintManager : Java.Lang.Object
    {
        readonly List<PrintJob> jobs = new List<PrintJob>();

        public IList<PrintJob> PrintJobs { get { lock (jobs) return jobs.ToArray(); } }

        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            var job = new PrintJob(printJobName, documentAdapter?.Document);
            lock (jobs) jobs.Add(job);
            return job;
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        Toast(string text) { Text = text; }

        /// <summary>The text of the last toast shown in the process.</summary>
        public static string LastShown { get; private set; }

        public string Text { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => LastShown = Text;
    }
}
