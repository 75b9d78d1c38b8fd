/*
 * Busy-wait delays timed with the Windows high-resolution performance counter from kernel32. Each
 * method reads the counter frequency, takes a start count and then polls the counter. Polling
 * stops once the elapsed ticks, divided by the frequency and scaled to milliseconds, seconds or
 * microseconds, reach the target. The thread spins the whole time and never sleeps. The methods
 * that take X receive the target as a parameter, while the numbered ones fix it in the unit of the
 * name, so ms10 waits 10 ms.
 */
using System.Runtime.InteropServices;
namespace USB_Schaltmatrix_Bibliothek
{
    public static class wait
    {
        /// <summary>
        /// Waits at least X milliseconds. Example: with a frequency of 10,000,000 and X = 5, the
        /// loop ends once 50,000 ticks have passed, since 50,000 / 10,000,000 * 1000 = 5. An X of 0
        /// or less ends after the first check.
        /// </summary>
        public static void ms(int X)
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;

            // A zero return means the counter read failed, so the delay is skipped entirely.
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                // Taking the start count again after the frequency query keeps the time of that
                // query out of the delay.
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                // The cast makes the division floating point; with long division, a frequency of
                // 10,000,000 would turn every elapsed count below it into 0 seconds, and so into 0
                // ms.
                while ((double)(jetzt - start) / frequenz * 1000 < X)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// Same loop as ms with the target fixed at 1 ms, which is 10,000 ticks at 10,000,000 Hz.
        /// </summary>
        public static void ms1()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 < 1)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        public static void ms10()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 < 10)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// Fixed at 100 ms, which is 1,000,000 ticks at 10,000,000 Hz.
        /// </summary>
        public static void ms100()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 < 100)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// Both functions return nonzero on success and write the current count, or the ticks per
        /// second, through the ref argument.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern short QueryPerformanceCounter(ref long x);

        [DllImport("kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern short QueryPerformanceFrequency(ref long x);

        /// <summary>
        /// Waits X seconds; no scaling factor is used, so ticks divided by frequency is compared
        /// directly. At 10,000,000 Hz, s(2) runs until 20,000,000 ticks have passed.
        /// </summary>
        public static void s(int X)
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz < X)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        public static void s1()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz < 1)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        public static void s10()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz < 10)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// Spins the calling thread for 100 seconds without yielding.
        /// </summary>
        public static void s100()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz < 100)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// Waits X microseconds, with 1000 * 1000 scaling seconds to microseconds. At 10,000,000 Hz
        /// one tick is 0.1 µs, so us(3) ends after 30 ticks. Each poll costs time of its own, so
        /// the real delay can exceed X by up to one polling round.
        /// </summary>
        public static void us(int X)
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 * 1000 < X)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        /// <summary>
        /// The target is 1 µs, which is only 10 ticks at 10,000,000 Hz, so the cost of the counter
        /// calls is a large share of the delay.
        /// </summary>
        public static void us1()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 * 1000 < 1)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        public static void us10()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 * 1000 < 10)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }

        public static void us100()
        {
            long start = 0;
            long jetzt = 0;
            long frequenz = 0;
            if (wait.QueryPerformanceCounter(ref start) != 0)
            {
                wait.QueryPerformanceFrequency(ref frequenz);
                wait.QueryPerformanceCounter(ref start);
                wait.QueryPerformanceCounter(ref jetzt);
                while ((double)(jetzt - start) / frequenz * 1000 * 1000 < 100)
                {
                    jetzt = 0;
                    wait.QueryPerformanceCounter(ref jetzt);
                }
            }
        }
    }
}
