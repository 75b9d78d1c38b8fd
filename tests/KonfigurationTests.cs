/*
 * Checks two static configuration readers. Konfiguration reads keys that carry a matrix or device
 * number, such as "U P.1=". KU has one switch matrix and keys without a number, such as "U P=".
 * init parses a file into static fields and stores, for each key, the 1-based line it came from in
 * a _CFG_Zeile field. schreiben uses those line numbers to replace lines in place and appends a
 * line for each key that had none. All values are static and shared between tests, so tests first
 * set the fields they assert to the opposite value, and round-trip tests change fields between
 * schreiben and init.
 */
using System;
using System.IO;
using USB_Schaltmatrix_Bibliothek;
using Xunit;
using KU = unimenu.TestSystem.Konfiguration;

/// <summary>
/// USB_Schaltmatrix_Bibliothek.Konfiguration (System.cfg of the USB matrix station) and
/// unimenu.TestSystem.Konfiguration (single-matrix format). The files are copied with CR LF line
/// ends, as on Windows: TextDatei.WriteLine, which schreiben uses, splits lines on "\r\n" only.
/// </summary>
public class KonfigurationTests : IDisposable
{
    /// <summary>
    /// One folder per test instance; Dispose removes it with everything in it.
    /// </summary>
    private readonly string ordner = Programmstart.TempOrdner();

    public void Dispose()
    {
        Directory.Delete(ordner, true);
    }

    /// <summary>
    /// ReadAllLines accepts any line end. Joining with CR LF and adding a final CR LF gives every
    /// line, the last included, the ending schreiben splits on, whatever ending the sample itself
    /// has.
    /// </summary>
    private string Kopie(string name)
    {
        string ziel = Path.Combine(ordner, name);
        File.WriteAllText(ziel, string.Join("\r\n", File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", "Konfiguration", name))) + "\r\n");
        return ziel;
    }

    [Fact]
    public void Init_liest_jeden_Schluessel_mit_Zeilennummer()
    {
        // Each flag is set opposite to what System.cfg holds, so an assertion passes only if init
        // assigned it, not because an earlier test left it so.
        Konfiguration.TestsystemHardware = false;
        Konfiguration.Simulationsmodus_Messgeräte = true;
        Konfiguration.Barcode_scannen = false;
        Konfiguration.Nullsetzen = false;
        Konfiguration.Auto_Nummerierung = false;
        Konfiguration.Messgeräte_freigeben = false;
        Konfiguration.Fehlerprotokoll = false;
        Konfiguration.Prüfzeiterfassung = false;
        // A marker value: the single-space check after init shows that init resets the error text.
        Fehlermeldung.err_SyntaxKonfiguration = "alt";

        Konfiguration.init(Kopie("System.cfg"));

        // A single space is how init reports that no line had a syntax error.
        Assert.Equal(" ", Fehlermeldung.err_SyntaxKonfiguration);
        Assert.True(Konfiguration.TestsystemHardware);
        Assert.Equal(3, Konfiguration.TestsystemHardware_CFG_Zeile);
        Assert.False(Konfiguration.Simulationsmodus_Messgeräte);
        Assert.Equal(4, Konfiguration.Simulationsmodus_Messgeräte_CFG_Zeile);
        Assert.False(Konfiguration.Simulationsmodus_uMatrix[0]);
        Assert.Equal(5, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0]);
        Assert.True(Konfiguration.Simulationsmodus_uMatrix[1]);
        Assert.Equal(6, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1]);
        Assert.Equal("COM3", Konfiguration.serialPort_USB_Schaltmatrix_1.PortName);
        Assert.Equal(7, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0]);
        Assert.Equal(115200, Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate);
        Assert.Equal(8, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0]);
        Assert.Equal(9, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1]);
        Assert.True(Konfiguration.Barcode_scannen);
        Assert.Equal(10, Konfiguration.Barcode_scannen_CFG_Zeile);
        Assert.Equal('G', Konfiguration.RS232_Messgerätetyp_[0]);
        Assert.Equal("Fluke FLUKE 45", Konfiguration.RS232_Messgerätename_[0]);
        Assert.Equal("ASRLInstrument1", Konfiguration.RS232_Messgerät_Resource_[0]);
        Assert.Equal("com5", Konfiguration.RS232_Messgerät_Portname_[0]);
        Assert.Equal(11, Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[0]);
        Assert.Equal(9600, Konfiguration.RS232_Messgerät_Baudrate_[0]);
        Assert.Equal(12, Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[0]);
        Assert.Equal("A", Konfiguration.USB_Messgerät_Typ_[0]);
        Assert.Equal("USBInstrument1", Konfiguration.USB_Messgerät_Resource_[0]);
        Assert.Equal("Agilent 34405A", Konfiguration.USB_Messgerät_Name_[0]);
        Assert.Equal(13, Konfiguration.USB_Messgerät_Typ_CFG_Zeile[0]);
        Assert.Equal("VisaFormattedIO488", Konfiguration.USB_Messgerät_Name_[1]);
        Assert.Equal(14, Konfiguration.USB_Messgerät_Typ_CFG_Zeile[1]);
        Assert.Equal('L', Konfiguration.Messgerät_Typ_[12]);
        Assert.Equal("Keithley DMM 2000", Konfiguration.Messgerät_Name_[12]);
        Assert.Equal('7', Konfiguration.Oszi_Adr_[0]);
        Assert.True(Konfiguration.Nullsetzen);
        Assert.Equal(17, Konfiguration.Nullsetzen_CFG_Zeile);
        Assert.Equal("Musterfirma GmbH & Co. KG", Konfiguration.Firmenname);
        Assert.Equal(18, Konfiguration.Firmenname_CFG_Zeile);
        // The digit is kept as a char and also turned into the format string for measured values.
        // For the single-matrix reader, '2' becomes "{0:#0.00}" instead.
        Assert.Equal('3', Konfiguration.Nachkommastellen);
        Assert.Equal("{0:F3}", Konfiguration.MesswertFormat);
        Assert.Equal(19, Konfiguration.Nachkommastellen_CFG_Zeile);
        Assert.True(Konfiguration.Auto_Nummerierung);
        Assert.Equal(20, Konfiguration.Auto_Nummerierung_CFG_Zeile);
        Assert.True(Konfiguration.Messgeräte_freigeben);
        Assert.Equal(21, Konfiguration.Messgeräte_freigeben_CFG_Zeile);
        Assert.True(Konfiguration.Fehlerprotokoll);
        Assert.Equal(22, Konfiguration.Fehlerprotokoll_CFG_Zeile);
        Assert.Equal(250, Konfiguration.Wartezeit_Nullsetzen);
        Assert.Equal(23, Konfiguration.Wartezeit_Nullsetzen_CFG_Zeile);
        Assert.True(Konfiguration.Prüfzeiterfassung);
        Assert.Equal(24, Konfiguration.Prüfzeiterfassung_CFG_Zeile);
    }

    [Fact]
    public void Init_meldet_eine_falsche_Zeile_in_err_SyntaxKonfiguration()
    {
        string datei = Path.Combine(ordner, "Fehler.cfg");
        File.WriteAllText(datei, "B 1\r\nK 7\r\nA 1\r\n");

        Konfiguration.init(datei);

        Assert.Equal("Syntax-Fehler in der Systemkonfiguration (Nachkommastellen)", Fehlermeldung.err_SyntaxKonfiguration);
        // the bad digit is kept as '-', so schreiben would write "K -"
        Assert.Equal('-', Konfiguration.Nachkommastellen);
        // The line number is stored even for a rejected value, so schreiben rewrites that same
        // line.
        Assert.Equal(2, Konfiguration.Nachkommastellen_CFG_Zeile);
    }

    [Fact]
    public void Schreiben_ersetzt_bekannte_Zeilen_haengt_fehlende_an_und_init_liest_die_Aenderung()
    {
        // Keys in the sample keep their lines. Keys missing there, such as the later USB and RS232
        // devices, get lines appended by schreiben.
        string datei = Kopie("System.cfg");
        Konfiguration.init(datei);
        Konfiguration.Barcode_scannen = false;
        Konfiguration.Firmenname = "Neue Firma";
        Konfiguration.serialPort_USB_Schaltmatrix_1.PortName = "COM7";
        Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate = 9600;
        Konfiguration.Wartezeit_Nullsetzen = 500;

        Konfiguration.schreiben(datei);
        string[] zeilen = File.ReadAllText(datei).Split(new string[] { "\r\n" }, StringSplitOptions.None);
        // These are set against the written values before reading back, so the assertions after
        // init show that the file carries the changes.
        Konfiguration.Barcode_scannen = true;
        Konfiguration.Firmenname = null;
        Konfiguration.init(datei);

        Assert.Equal("B 0", zeilen[9]);
        Assert.Equal("L Neue Firma", zeilen[17]);
        Assert.Equal("U P.1= COM7", zeilen[6]);
        Assert.Equal("U B.1= 9600", zeilen[7]);
        Assert.Equal("W 500", zeilen[22]);
        Assert.Equal(" ", Fehlermeldung.err_SyntaxKonfiguration);
        Assert.False(Konfiguration.Barcode_scannen);
        Assert.Equal(10, Konfiguration.Barcode_scannen_CFG_Zeile);
        Assert.Equal("Neue Firma", Konfiguration.Firmenname);
        Assert.Equal(18, Konfiguration.Firmenname_CFG_Zeile);
        Assert.Equal("COM7", Konfiguration.serialPort_USB_Schaltmatrix_1.PortName);
        Assert.Equal(9600, Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate);
        Assert.Equal(500, Konfiguration.Wartezeit_Nullsetzen);
        // USB devices 3 and 4 and RS232 devices 2 to 4 had no line: they are appended
        Assert.Contains("M U.3= -", zeilen);
        Assert.Contains("M U.4= -", zeilen);
        // Appended lines follow the 24 lines of the sample, and init records their numbers on the
        // next read, so these are above 24.
        Assert.True(Konfiguration.USB_Messgerät_Typ_CFG_Zeile[3] > 24);
        Assert.True(Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[3] > 24);
    }

    [Fact]
    public void Init_liest_hohe_RS232_Baudrate_und_jedes_Oszilloskop()
    {
        string datei = Path.Combine(ordner, "Oszi.cfg");
        // The "b" prefix marks the baud line of RS232 device 1, here with 38400. Each "O" line
        // adds one oscilloscope address, in file order.
        File.WriteAllText(datei, "M R.1= G b38400\r\nO 7\r\nO 9\r\nB 1\r\n");

        Konfiguration.init(datei);

        Assert.Equal(38400, Konfiguration.RS232_Messgerät_Baudrate_[0]);
        Assert.Equal(2, Konfiguration.Oszi_Anzahl_);
        Assert.Equal('7', Konfiguration.Oszi_Adr_[0]);
        Assert.Equal('9', Konfiguration.Oszi_Adr_[1]);
        // Every line counts, so B on the fourth line gets line number 4 even though the three
        // lines before it set other keys.
        Assert.Equal(4, Konfiguration.Barcode_scannen_CFG_Zeile);
    }

    [Fact]
    public void Schreiben_nach_zweitem_init_ueberschreibt_keine_Zeilen_der_alten_Datei()
    {
        string alt = Path.Combine(ordner, "Alt.cfg");
        string neu = Path.Combine(ordner, "Neu.cfg");
        File.WriteAllText(alt, "U P.5= COM5\r\nU B.5= 9600\r\n^U.5 0\r\n^M 0\r\n");
        File.WriteAllText(neu, "B 1\r\nA 1\r\n! 1\r\n/ Kommentar\r\n");
        Konfiguration.init(alt);

        // The second init must drop the line numbers from Alt.cfg. Otherwise schreiben would write
        // matrix 5 and simulation lines over the first four lines of Neu.cfg.
        Konfiguration.init(neu);
        Konfiguration.schreiben(neu);

        string[] zeilen = File.ReadAllText(neu).Split(new string[] { "\r\n" }, StringSplitOptions.None);
        // Only the first four lines are compared; lines that schreiben appends after them are not
        // checked.
        Assert.Equal(new string[] { "B 1", "A 1", "! 1", "/ Kommentar" }, new ArraySegment<string>(zeilen, 0, 4));
    }

    [Fact]
    public void Unimenu_init_liest_das_Format_mit_einer_Schaltmatrix()
    {
        // As with Konfiguration, these start at false, so true values must come from unimenu.cfg.
        KU.Barcode_scannen = false;
        KU.Nullsetzen = false;
        KU.Auto_Nummerierung = false;
        KU.Messgeräte_freigeben = false;
        KU.Fehlerprotokoll = false;
        KU.Prüfzeiterfassung = false;

        KU.init(Kopie("unimenu.cfg"));

        Assert.Equal("COM3", KU.serialPort_USB_Schaltmatrix.PortName);
        Assert.Equal(2, KU.serialPort_USB_Schaltmatrix_PortName_CFG_Zeile);
        Assert.Equal(115200, KU.serialPort_USB_Schaltmatrix.BaudRate);
        Assert.Equal(3, KU.serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile);
        Assert.True(KU.Barcode_scannen);
        Assert.Equal(4, KU.Barcode_scannen_CFG_Zeile);
        Assert.True(KU.Nullsetzen);
        Assert.Equal(5, KU.Nullsetzen_CFG_Zeile);
        Assert.True(KU.Auto_Nummerierung);
        Assert.Equal(6, KU.Auto_Nummerierung_CFG_Zeile);
        Assert.True(KU.Messgeräte_freigeben);
        Assert.Equal(7, KU.Messgeräte_freigeben_CFG_Zeile);
        Assert.True(KU.Fehlerprotokoll);
        Assert.Equal(8, KU.Fehlerprotokoll_CFG_Zeile);
        Assert.True(KU.Prüfzeiterfassung);
        Assert.Equal(9, KU.Prüfzeiterfassung_CFG_Zeile);
        // This reader turns the digit '2' into "{0:#0.00}".
        Assert.Equal('2', KU.Nachkommastellen);
        Assert.Equal("{0:#0.00}", KU.MesswertFormat);
        Assert.Equal(10, KU.Nachkommastellen_CFG_Zeile);
        Assert.Equal("Musterfirma GmbH", KU.Firmenname);
        Assert.Equal(11, KU.Firmenname_CFG_Zeile);
        Assert.Equal(150, KU.Wartezeit_Nullsetzen);
        Assert.Equal(12, KU.Wartezeit_Nullsetzen_CFG_Zeile);
        Assert.Equal('A', KU.USB_Messgerät_Typ_[0]);
        Assert.Equal("USB_DMM_34405A", KU.USB_Messgerät_Resource_[0]);
        Assert.Equal(13, KU.USB_Messgerät_Typ_CFG_Zeile[0]);
        Assert.Equal("Fluke FLUKE 45", KU.Messgerät_Name_[5]);
        Assert.Equal('9', KU.Oszi_Adr_[0]);
        // RS232 device 1 again uses a port line (16) and a separate baud line (17).
        Assert.Equal("com5", KU.RS232_Messgerät_Portname_[0]);
        Assert.Equal(16, KU.RS232_Messgerät_Portname_CFG_Zeile[0]);
        Assert.Equal(9600, KU.RS232_Messgerät_Baudrate_[0]);
        Assert.Equal(17, KU.RS232_Messgerät_Baudrate_CFG_Zeile[0]);
    }

    [Fact]
    public void Unimenu_schreiben_ersetzt_bekannte_Zeilen_und_init_liest_die_Aenderung()
    {
        string datei = Kopie("unimenu.cfg");
        KU.init(datei);
        // Fields are changed before schreiben. Nullsetzen is flipped back to true before the
        // reread, so the False assertion shows the file was read.
        KU.serialPort_USB_Schaltmatrix.PortName = "COM7";
        KU.serialPort_USB_Schaltmatrix.BaudRate = 9600;
        KU.Nullsetzen = false;
        KU.Firmenname = "Neue Firma";
        KU.RS232_Messgerät_Baudrate_[0] = 4800;

        KU.schreiben(datei);
        string[] zeilen = File.ReadAllText(datei).Split(new string[] { "\r\n" }, StringSplitOptions.None);
        KU.Nullsetzen = true;
        KU.init(datei);

        Assert.Equal("U P= COM7", zeilen[1]);
        Assert.Equal("U B= 9600", zeilen[2]);
        Assert.Equal("# 0", zeilen[4]);
        Assert.Equal("L Neue Firma", zeilen[10]);
        Assert.Equal("COM7", KU.serialPort_USB_Schaltmatrix.PortName);
        Assert.Equal(9600, KU.serialPort_USB_Schaltmatrix.BaudRate);
        Assert.False(KU.Nullsetzen);
        Assert.Equal(5, KU.Nullsetzen_CFG_Zeile);
        Assert.Equal("Neue Firma", KU.Firmenname);
        // RS232 device 1 keeps two lines: the port line with its type, and the baud line with the
        // "b" prefix and the new rate 4800.
        Assert.Equal("M R.1= G com5", zeilen[15]);
        Assert.Equal("M R.1= G b4800", zeilen[16]);
        Assert.Equal("com5", KU.RS232_Messgerät_Portname_[0]);
        Assert.Equal(4800, KU.RS232_Messgerät_Baudrate_[0]);
        // the RS232 devices 2-4 had no line: port and baud line are appended for each
        Assert.True(KU.RS232_Messgerät_Portname_CFG_Zeile[1] > 17);
    }

    [Fact]
    public void Unimenu_init_zaehlt_jedes_Oszilloskop()
    {
        string datei = Path.Combine(ordner, "Oszi.cfg");
        // Two "O" lines: both addresses are kept and counted, in file order.
        File.WriteAllText(datei, "O 7\r\nO 9\r\n");

        KU.init(datei);

        Assert.Equal(2, KU.Oszi_Anzahl_);
        Assert.Equal('7', KU.Oszi_Adr_[0]);
        Assert.Equal('9', KU.Oszi_Adr_[1]);
    }
}
