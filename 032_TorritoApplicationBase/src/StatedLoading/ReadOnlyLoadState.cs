using System;

namespace Torrito.Application.Base.StatedLoading
{
    /// <summary>
    /// The state of a content load at one moment: loading (the first content or more of it), the
    /// content is there, there is none, or the load failed.
    /// </summary>
    public sealed class ReadOnlyLoadState
    {
        private ReadOnlyLoadState(bool isLoading, bool isLoadingAdditionalContent, bool hasRegularContent, bool isNoDataAvailable, Exception error)
        {
            IsLoading = isLoading;
            IsLoadingAdditionalContent = isLoadingAdditionalContent;
            HasRegularContent = hasRegularContent;
            IsNoDataAvailable = isNoDataAvailable;
            Error = error;
        }

        public static ReadOnlyLoadState Initial { get; } = new ReadOnlyLoadState(false, false, false, false, null);

        public static ReadOnlyLoadState Loading { get; } = new ReadOnlyLoadState(true, false, false, false, null);

        public static ReadOnlyLoadState LoadingAdditionalContent { get; } = new ReadOnlyLoadState(true, true, true, false, null);

        public static ReadOnlyLoadState Loaded { get; } = new ReadOnlyLoadState(false, false, true, false, null);

        public static ReadOnlyLoadState NoDataAvailable { get; } = new ReadOnlyLoadState(false, false, false, true, null);

        public static ReadOnlyLoadState Failed(Exception error) => new ReadOnlyLoadState(false, false, false, false, error);

        public bool IsLoading { get; }

        public bool IsLoadingAdditionalContent { get; }

        public bool HasRegularContent { get; }

        public bool IsNoDataAvailable { get; }

        public bool IsFatalErrorOccured => Error != null;

        /// <summary>
        /// True in every state but the initial one.
        /// </summary>
        public bool TriedLoadingAtLeastOnce => this != Initial;

        /// <summary>
        /// True while there is content to show, loaded or still being added to.
        /// </summary>
        public bool HasAnyContent => HasRegularContent;

        public Exception Error { get; }
    }
}
