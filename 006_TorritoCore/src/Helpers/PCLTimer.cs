using System;
using System.Threading;

namespace Torrito.Core.Helpers
{
    /// <summary>
    /// A periodic timer for portable code: once started it raises <see cref="TimerElapsed"/> after the
    /// due time and then every period, on a thread-pool thread, until disposed.
    /// </summary>
    public class PCLTimer : IDisposable
    {
        private Timer _timer;

        public event EventHandler TimerElapsed;

        public void StartTime(TimeSpan dueTime, TimeSpan period)
        {
            _timer?.Dispose();
            _timer = new Timer(_ => TimerElapsed?.Invoke(this, EventArgs.Empty), null, dueTime, period);
        }

        public void Dispose()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
