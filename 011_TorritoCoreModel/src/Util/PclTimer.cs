using System;
using System.Threading;

namespace Torrito.Core.Model.Util
{
    /// <summary>
    /// One-shot timer: each Schedule runs the callback once after the interval; a new Schedule
    /// replaces a pending one, Cancel drops it.
    /// </summary>
    public sealed class PclTimer : IDisposable
    {
        private readonly Action _callback;
        private readonly TimeSpan _interval;
        private Timer _timer;

        public PclTimer(Action callback, TimeSpan interval)
        {
            _callback = callback ?? throw new ArgumentNullException(nameof(callback));
            _interval = interval;
            _timer = new Timer(_ => _callback(), null, Timeout.Infinite, Timeout.Infinite);
        }

        public void Schedule() => _timer?.Change(_interval, Timeout.InfiniteTimeSpan);

        public void Cancel() => _timer?.Change(Timeout.Infinite, Timeout.Infinite);

        public void Dispose()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
