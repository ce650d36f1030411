using System;

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// A failure a view model reports to its screen: a title and, where known, the exception.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string title, Exception exception = null)
        {
            Title = title;
            Exception = exception;
        }

        public string Title { get; }

        public Exception Exception { get; }
    }
}
