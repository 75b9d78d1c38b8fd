using USB_Schaltmatrix_Bibliothek;
using Xunit;

public class Smoke
{
    [Fact]
    public void Wartet()
    {
        var sw = System.Diagnostics.Stopwatch.StartNew();
        wait.ms(50);
        Assert.True(sw.ElapsedMilliseconds >= 45);
    }
}
