using System;
using System.IO;
using System.Linq;
using unimenu.LowLevel;
using unimenu.TestSystem;
using Xunit;

/// <summary>
/// QUANCOM card writes through the qlib stand-in: STANDIN_DIR/QLIB38.out gets one line
/// "DO8 channel value" per digital output written to the PCI-TTL card (id 0x38).
/// </summary>
public class QuancomTests : IDisposable
{
    private readonly string ordner = Programmstart.TempOrdner();
    private readonly string standinAlt = Environment.GetEnvironmentVariable("STANDIN_DIR");

    public QuancomTests()
    {
        Environment.SetEnvironmentVariable("STANDIN_DIR", ordner);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("STANDIN_DIR", standinAlt);
        Directory.Delete(ordner, true);
    }

    private string[] Ausgaben()
    {
        return File.ReadAllLines(Path.Combine(ordner, "QLIB38.out"));
    }

    [Fact]
    public void DatenPort_Null_schreibt_auf_die_PCI_TTL_Karte()
    {
        DatenPort.Null();

        Assert.Equal(new[] { "DO8 27 1" }, Ausgaben());
    }

    [Fact]
    public void WR_karte_Erweiterung1_und_Nullsetzen_schreiben_Daten_Karte_Register()
    {
        WR.karte(3, 2, 0x1A5);
        WR.Erweiterung1(1, 9, 7);

        Assert.Equal(new[] { "DO8 0 165", "DO8 1 2", "DO8 2 3", "DO8 0 7", "DO8 1 137", "DO8 2 1" }, Ausgaben());

        File.Delete(Path.Combine(ordner, "QLIB38.out"));
        WR.Nullsetzen();
        string[] zeilen = Ausgaben();

        // cards 1-7 and 9-14 (expansion bit 0x80), three registers each, data byte 0
        Assert.Equal(13 * 3 * 3, zeilen.Length);
        Assert.Equal(new[] { "DO8 0 0", "DO8 1 1", "DO8 2 1" }, zeilen.Take(3));
        Assert.Equal(new[] { "DO8 0 0", "DO8 1 142", "DO8 2 3" }, zeilen.Skip(zeilen.Length - 3));
        Assert.DoesNotContain("DO8 1 8", zeilen);
        Assert.DoesNotContain("DO8 1 136", zeilen);
    }
}
