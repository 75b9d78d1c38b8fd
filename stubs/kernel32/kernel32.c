/* Stand-in for the two kernel32.dll functions wait.cs calls (QueryPerformanceCounter and
   QueryPerformanceFrequency): Mono maps "kernel32.dll" to this library through
   USB_Schaltmatrix_Bibliothek.dll.config. The counter is CLOCK_MONOTONIC in nanoseconds. */
#include <time.h>

short QueryPerformanceCounter(long long *count)
{
    struct timespec ts;
    if (clock_gettime(CLOCK_MONOTONIC, &ts) != 0) return 0;
    *count = (long long)ts.tv_sec * 1000000000LL + ts.tv_nsec;
    return 1;
}

short QueryPerformanceFrequency(long long *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}
