using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
namespace HighPerfTimer
{
        /// <summary>
        /// Stopwatch built on the Win32 performance counter. Call Start, then Stop, then read
        /// Duration; Duration is only meaningful after both calls.
        /// </summary>
        public class HiPerfTimer
    {
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        private long startTime, stopTime;
        private long freq;

        // Constructor
        public HiPerfTimer()
        {
            startTime = 0;
            stopTime = 0;

            // The counter frequency is fixed while the system runs, so it is read once here; a
            // false return ends construction with the last Win32 error.
            if (QueryPerformanceFrequency(out freq) == false)
            {
                // high-performance counter not supported
                throw new Win32Exception();
            }
        }

        // Start the timer
        public void Start()
        {
            // lets do the waiting threads there work
            Thread.Sleep( 0 );

            QueryPerformanceCounter(out startTime);
        }

        // Stop the timer
        public void Stop()
        {
            QueryPerformanceCounter(out stopTime);
        }

        // Returns the duration of the timer (in seconds)
        public double Duration
        {
            get
            {
                // Ticks divided by ticks per second, e.g. 30,000,000 ticks at 10,000,000 Hz gives
                // 3.0 seconds.
                return (double)( stopTime - startTime ) / (double) freq;
            }
        }
    }
}
