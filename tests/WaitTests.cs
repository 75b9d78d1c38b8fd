using System.Diagnostics;
using USB_Schaltmatrix_Bibliothek;
using Xunit;

/// <summary>
/// wait spins on QueryPerformanceCounter (kernel32 stand-in, CLOCK_MONOTONIC like Stopwatch).
/// Lower bound exact, upper bound generous: these machines are noisy.
/// </summary>
public class WaitTests
{
    [Fact]
    public void Ms_us_und_s_warten_mindestens_die_verlangte_Zeit()
    {
        Stopwatch uhr = Stopwatch.StartNew();
        wait.ms(50);
        Assert.InRange(uhr.Elapsed.TotalMilliseconds, 50, 5000);

        uhr.Restart();
        wait.us(3000);
        Assert.InRange(uhr.Elapsed.TotalMilliseconds, 3, 5000);

        uhr.Restart();
        wait.s(1);
        Assert.InRange(uhr.Elapsed.TotalMilliseconds, 1000, 6000);
    }
}
