/*
 * Tests TextDatei's whole-file and line-based access against a file in a temp folder that each
 * test gets fresh. Together they show the behaviour: reading a missing file gives "", WriteFile
 * replaces the contents, Append creates the file, and lines are numbered from 1 with CR LF
 * separators. WriteLine can insert a line, replace a line, or pad with empty lines up to the
 * target line.
 */
using System;
using System.IO;
using USB_Schaltmatrix_Bibliothek;
using Xunit;

public class TextDateiTests : IDisposable
{
    private readonly string ordner = Programmstart.TempOrdner();
    private readonly string datei;
    /// <summary>
    /// xUnit builds a new test class instance for each test, so every test gets its own TextDatei
    /// and its own folder.
    /// </summary>
    private readonly TextDatei textDatei = new TextDatei();

    public TextDateiTests()
    {
        datei = Path.Combine(ordner, "text.txt");
    }

    public void Dispose()
    {
        Directory.Delete(ordner, true);
    }

    [Fact]
    public void WriteFile_und_ReadFile()
    {
        // The file does not exist yet, and ReadFile returns an empty string instead of failing.
        Assert.Equal("", textDatei.ReadFile(datei));

        textDatei.WriteFile(datei, "a\r\nb");
        textDatei.WriteFile(datei, "c\r\nd");

        Assert.Equal("c\r\nd", textDatei.ReadFile(datei));
    }

    [Fact]
    public void Umlaute_kommen_unveraendert_zurueck()
    {
        textDatei.WriteFile(datei, "Pr\u00fcfung\r\n");
        textDatei.WriteLine(datei, 2, "Gr\u00f6\u00dfe", true);

        Assert.Equal("Pr\u00fcfung\r\nGr\u00f6\u00dfe", textDatei.ReadFile(datei));
        Assert.Equal("Gr\u00f6\u00dfe", textDatei.ReadLine(datei, 2));
    }

    [Fact]
    public void Append_haengt_an_und_legt_die_Datei_an()
    {
        textDatei.Append(datei, "a\r\n");
        textDatei.Append(datei, "b");

        Assert.Equal("a\r\nb", File.ReadAllText(datei));
    }

    [Fact]
    public void ReadLine_zaehlt_ab_1_und_gibt_hinter_dem_Ende_leer()
    {
        File.WriteAllText(datei, "erste\r\nzweite\r\ndritte");

        Assert.Equal("zweite", textDatei.ReadLine(datei, 2));
        Assert.Equal("", textDatei.ReadLine(datei, 5));
    }

    [Fact]
    public void WriteLine_fuegt_ein()
    {
        File.WriteAllText(datei, "a\r\nb");

        textDatei.WriteLine(datei, 2, "X", false);

        Assert.Equal("a\r\nX\r\nb", File.ReadAllText(datei));
    }

    [Fact]
    public void WriteLine_ersetzt()
    {
        File.WriteAllText(datei, "a\r\nb\r\nc");

        textDatei.WriteLine(datei, 2, "X", true);

        Assert.Equal("a\r\nX\r\nc", File.ReadAllText(datei));
    }

    [Fact]
    public void WriteLine_hinter_dem_Ende_fuellt_mit_Leerzeilen_auf()
    {
        textDatei.WriteLine(datei, 3, "X", true);

        Assert.Equal("\r\n\r\nX", File.ReadAllText(datei));
    }
}
