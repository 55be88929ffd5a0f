// Stand-in for the phone: Silverlight's DispatcherTimer (System.Windows.Threading). Time passes only when
// the phone lets it (WindowsPhone.Phone.Wait); each running timer then ticks once its interval is up.
using System.Collections.Generic;

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        /// <summary>The timers started in the app's process.</summary>
        internal static readonly List<DispatcherTimer> Running = new List<DispatcherTimer>();

        TimeSpan elapsed;

        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            if (!Running.Contains(this))
            {
                Running.Add(this);
            }
        }

        internal static void Pass(TimeSpan time)
        {
            foreach (DispatcherTimer timer in Running.ToArray())
            {
                timer.elapsed += time;
                if (timer.elapsed >= timer.Interval)
                {
                    timer.elapsed = TimeSpan.Zero;
                    timer.Tick?.Invoke(timer, EventArgs.Empty);
                }
            }
        }
    }
}
