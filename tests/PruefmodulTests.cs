/*
 * Runs Form_Messmodul modally on the test thread while a WinForms timer ticking every 20 ms plays
 * the operator. Lauf is the hub: it writes System.cfg (built by Konfig) and T.PRF, handles each
 * showing of the start dialog, types queued values, collects message box texts in meldungen and
 * returns the protocol. Instruments answer from .in files in the test folder, written by Eingabe,
 * and their received commands are read back with Ausgabe. Switch matrices are Pty objects whose
 * bytes are compared against frames from Rahmen. Feld and Aufrufen reach private controls and
 * handlers by reflection. The constructor resets static state in Messen and Program, and Dispose
 * puts both CFG files back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using USB_Schaltmatrix;
using USB_Schaltmatrix_Bibliothek;
using Xunit;

/// <summary>
/// Prüfmodul (Form_Messmodul with its Form_Barcode dialog) as the main menu opens it. Load reads
/// Application.StartupPath\CFG\System.cfg and the dialog CFG\ordner.cfg; in the test host that is the
/// folder of testhost.net48.exe, so each test writes both there (ordner.cfg points at the test's own
/// PRK and PRF folders) and the old files are put back afterwards. The instruments are the stand-ins'
/// files in the test's folder (STANDIN_DIR), the matrices ptys. A timer on the test thread acts as the
/// operator: it presses "Starten" in the dialog (after the test's settings), "Abbrechen" when the
/// dialog comes back after the last run, types the simulated values, presses Weiter in mode d and
/// closes every message box (keeping its text). Needs an X display and LD_PRELOAD=libptyshim.so.
/// </summary>
public class PruefmodulTests : IDisposable
{
    /// <summary>
    /// Per-test folder with PRF and PRK subfolders; ordner.cfg points the module here.
    /// </summary>
    private readonly string ordner = Programmstart.TempOrdner();
    private readonly string cfg = Path.Combine(Application.StartupPath, "CFG", "System.cfg");
    private readonly string ordnerCfg = Path.Combine(Application.StartupPath, "CFG", "ordner.cfg");
    /// <summary>
    /// Original bytes of System.cfg, or null when none existed, in which case Zurücklegen deletes
    /// the file instead of writing it back.
    /// </summary>
    private readonly byte[] cfgAlt;
    private readonly byte[] ordnerCfgAlt;
    private readonly bool cfgOrdnerNeu;
    /// <summary>
    /// Texts of the message boxes the timer closed, in order. Lauf clears the list at the start of
    /// each run.
    /// </summary>
    private readonly List<string> meldungen = new List<string>();
    /// <summary>
    /// Values the timer types into textBox_Messwert, one per tick while the box is editable.
    /// </summary>
    private readonly Queue<string> getippt = new Queue<string>();
    private readonly List<Pty> ptys = new List<Pty>();

    public PruefmodulTests()
    {
        Directory.CreateDirectory(Path.Combine(ordner, "PRF"));
        Directory.CreateDirectory(Path.Combine(ordner, "PRK"));
        // Checked before CreateDirectory, so Dispose deletes the CFG folder only if this test made
        // it.
        cfgOrdnerNeu = !Directory.Exists(Path.GetDirectoryName(cfg));
        Directory.CreateDirectory(Path.GetDirectoryName(cfg));
        cfgAlt = File.Exists(cfg) ? File.ReadAllBytes(cfg) : null;
        ordnerCfgAlt = File.Exists(ordnerCfg) ? File.ReadAllBytes(ordnerCfg) : null;
        // Each path ends in a backslash because the module joins folder and file name by plain
        // concatenation, as the protocol-folder test checks.
        File.WriteAllLines(ordnerCfg, new[] { Path.Combine(ordner, "PRK") + "\\", Path.Combine(ordner, "PRF") + "\\" });
        Environment.SetEnvironmentVariable("STANDIN_DIR", ordner);
        // Messen is static and outlives each test. Every test starts from program T.PRF and
        // protocol T.PRK, with logging on and numbering off.
        Form_Messmodul.Messen.PRF_ohnePfad = "T.PRF";
        Form_Messmodul.Messen.PRF_mitPfad = null;
        Form_Messmodul.Messen.ProtokollDateiname = "T.PRK";
        Form_Messmodul.Messen.Protokoll = true;
        Form_Messmodul.Messen.ProtokollErweiterung = false;
        Form_Messmodul.Messen.Nummerierung = false;
        Form_Messmodul.Messen.Prüfnummer = null;
        Form_Messmodul.Messen.LaufendeNummer = 0;
        Form_Messmodul.Messen.Sprungziel = null;
        Form_Messmodul.Messen.PRF_Startparameter = null;
        Form_Messmodul.Messen.PrüfungErfolgreich = false;
        Form_Messmodul.Messen.Messeinheit = "V";
        // Run and debug modes are static too and may have been left set by other test classes.
        Program.Runmode = 0;
        Program.Blockmode = 0;
        Program.DEBUGMODE = false;
        Program.DEBUG_EVENTS = false;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("STANDIN_DIR", null);
        // Restoring writes the old bytes back, or deletes a file the test created.
        Zurücklegen(cfg, cfgAlt);
        Zurücklegen(ordnerCfg, ordnerCfgAlt);
        if (cfgOrdnerNeu)
        {
            // If the CFG folder did not exist before, it is removed entirely, including the files
            // handled just above.
            Directory.Delete(Path.GetDirectoryName(cfg), true);
        }
        // The ptys live until the end of the test, so their frames can still be read after Lauf
        // returns.
        foreach (Pty pty in ptys)
        {
            pty.Dispose();
        }
        Directory.Delete(ordner, true);
    }

    [Fact]
    public void Beispiel_mit_der_ausgelieferten_Konfiguration_und_getippten_Werten()
    {
        string basis = AppDomain.CurrentDomain.BaseDirectory;
        // Uses the System.cfg and example program shipped in the output folder instead of Konfig's
        // defaults.
        string ausgeliefert = File.ReadAllText(Path.Combine(basis, "CFG", "System.cfg"));
        // Three readings typed with a decimal comma. The second, 6,00, lies above 5,5 and produces
        // the error block and the jump text in the protocol.
        getippt.Enqueue("5,02");
        getippt.Enqueue("6,00");
        getippt.Enqueue("1,0");

        // Start parameter A makes the optional block A run.
        string protokoll = Lauf(ausgeliefert, File.ReadAllText(Path.Combine(basis, "PRF", "BEISPIEL.PRF")),
            dialog => Feld<TextBox>(dialog, "textBox_Parameter").Text = "A");

        Assert.Contains(" Protokollkommentar: Beginn Beispielpruefung\n"
            + "Spannung TP1...............................................:        4,500      5,020      5,500 V\n"
            + "\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "Spannung TP2 (Sprung bei Fehler)...........................:        4,500      6,000      5,500 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n\n"
            + " TP2 ausserhalb der Toleranz\n"
            + "Optionaler Block A.........................................:        0,900      1,000      1,100 V\n", protokoll);
        Assert.Contains("Musterfirma GmbH", protokoll);
        Assert.Equal(new[] { "TP2 fehlerhaft - bitte Pruefling kontrollieren", "Mit <OK> gehts weiter..." }, meldungen);
    }

    [Fact]
    public void Lauf_gegen_die_Standins_mit_Matrix_Multimetern_und_GPIB()
    {
        // Matrix 1 is a pty whose Link is given as its port in the configuration.
        Pty matrix = Matrix("COM3");
        Pty ut61d = new Pty(Directory.GetCurrentDirectory(), "COM254");
        ptys.Add(ut61d);
        // The device keeps sending while the module runs: 60 lines at 100 ms, about six seconds.
        // Then the thread ends and Join returns.
        Thread multimeter = new Thread(() =>
        {
            // the UT61D sends its display line over and over; the program reads two lines
            for (int n = 0; n < 60; n++)
            {
                ut61d.Schreiben("+1234 2\r\n");
                Thread.Sleep(100);
            }
        });
        multimeter.Start();
        // Each .in file holds an instrument's answers in order. The first one answers the
        // identification query, as the *IDN? at the start of the .out checks shows.
        Eingabe("USBInstrument1.in", "AGILENT,34405A\n5.01\n5.02\n");
        Eingabe("ASRLInstrument1.in", "FLUKE,45\r\n=>\r\n=>\r\n1.003\r\n=>\r\n");
        Eingabe("ASRLInstrument2.in", "");
        Eingabe("GPIB5.in", "2.51\n");

        // ^M 0 and ^U.1 0 take the instruments and matrix 1 out of simulation. With factor 100,
        // the second USB answer 5.02 is logged as 502,000 and lies within 450 to 550.
        string protokoll = Lauf(Konfig("^M 0", "^U.1 0", "U P.1= " + matrix.Link, "U B.1= 115200", "M U.1= A", "M R.1= G com5", "M R.1= G b9600", "M R.2= V com254", "M 5  A"),
            "I:U.1= CONF:VOLT:DC", "I:R.1= VOLT", "I:5= F1R3", "R:1= 1 2 3", "W 10", "* USB U.1", "M:U.1= 4.5 5.0 5.5 e", "* Fluke R.1", "M:R.1= 0.9 1.0 1.1 e",
            "* UT61D R.2", "M:R.2= 11 12 13 e", "* GPIB 5", "M:Q.5= 2.0 2.5 3.0 e", "* USB Faktor 100", "M:U.1= 450 500 550 100 e", "#");
        multimeter.Join();

        Assert.Contains("USB U.1....................................................:        4,500      5,010      5,500 V\n"
            + "Fluke R.1..................................................:        0,900      1,003      1,100 V\n"
            + "UT61D R.2..................................................:       11,000     12,340     13,000 V\n"
            + "GPIB 5.....................................................:        2,000      2,510      3,000 V\n"
            + "USB Faktor 100.............................................:      450,000    502,000    550,000 V\n", protokoll);
        // USB 1 received the identification query, its init string and one query for each of its
        // two measurements.
        Assert.Equal("*IDN?\nCONF:VOLT:DC\nMEAS:VOLT:DC?\nMEAS:VOLT:DC?\n", Ausgabe("USBInstrument1.out"));
        Assert.Equal("*IDN?\r\n*RST; VOLT\r\nMEAS?\r\n", Ausgabe("ASRLInstrument1.out"));
        Assert.Equal("F1R3\n\n", Ausgabe("GPIB5.out"));
        // opened and reset; R:1 writes ports 1 and 2; "#" and leaving the module reset the matrix
        Assert.Equal(Rahmen(0x1F, 0, 0, 0x11, 0, 0x07, 0x12, 0, 0, 0x1F, 0, 0, 0x1F, 0, 0), matrix.Lesen(100, 2000));
        // No message box appeared, so every instrument answered as the program expected.
        Assert.Empty(meldungen);
    }

    [Fact]
    public void Messarten_und_Grenzwerte()
    {
        // Answers in order: X for the identification; 1.0 and 3.0 for the two e steps at the
        // limits; 5, then 2 for w; 9 for f with error; 2.5 for f good; 0.0 for g with error; 2.5
        // for g good.
        Eingabe("USBInstrument1.in", "X\n1.0\n3.0\n5\n2\n9\n2.5\n0.0\n2.5\n");
        // A failing e step is measured again in mode d until Weiter, which Lauf presses on a later
        // tick. The module may read many values first, so USB 2 has plenty.
        Eingabe("USBInstrument2.in", "X\n" + string.Concat(Enumerable.Repeat("0.5\n", 2000)));

        string protokoll = Lauf(Konfig("^M 0", "M U.1= A", "M U.2= A"),
            "I:U.1= CONF:VOLT:DC", "I:U.2= CONF:VOLT:DC",
            "* e an Untergrenze", "M:U.1= 1 2 3 e",
            "* e an Obergrenze, Grenzen vertauscht", "M:U.1= 3 2 1 e",
            "* e Fehler wird d bis Weiter", "M:U.2= 1 2 3 e",
            "* w bis im Toleranzband", "M:U.1= 1 2 3 w",
            "* f Fehler springt", "M:U.1= 1 2 3 f F1", "- nicht gesprungen (f)", "LABEL F1",
            "* f gut springt nicht", "M:U.1= 1 2 3 f F2", "- nicht gesprungen (f gut)", "LABEL F2",
            "* g Fehler springt nicht", "M:U.1= 1 2 3 g G1", "- nicht gesprungen (g Fehler)", "LABEL G1",
            "* g gut springt", "M:U.1= 1 2 3 g G2", "- nicht gesprungen (g gut)", "LABEL G2");

        // w reads 5, which is out of band, measures again and logs only 2. The e step with its
        // limits given as 3 and 1 is logged with 1 and 3.
        Assert.Contains("e an Untergrenze...........................................:        1,000      1,000      3,000 V\n"
            + "e an Obergrenze, Grenzen vertauscht........................:        1,000      3,000      3,000 V\n"
            + "\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "e Fehler wird d bis Weiter.................................:        1,000      0,500      3,000 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n\n"
            + "w bis im Toleranzband......................................:        1,000      2,000      3,000 V\n"
            + "\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "f Fehler springt...........................................:        1,000      9,000      3,000 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n\n"
            + "f gut springt nicht........................................:        1,000      2,500      3,000 V\n"
            + " nicht gesprungen (f gut)\n"
            + "\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "g Fehler springt nicht.....................................:        1,000      0,000      3,000 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n\n"
            + " nicht gesprungen (g Fehler)\n"
            + "g gut springt..............................................:        1,000      2,500      3,000 V\n"
            + "----", protokoll);
        // The .in file is emptied as it is read. An empty file here shows that all nine planned
        // answers were taken.
        Assert.Equal("", Ausgabe("USBInstrument1.in"));
    }

    [Fact]
    public void GOTO_LABEL_und_GOTO_Sternchen_aus_dem_Dialog_und_aus_LAB()
    {
        // GOTO to an unknown label goes on with the next line. GOTO ** jumps to a target from the
        // dialog or from PRF_Sprungziel.
        string[] programm = { "GOTO B", "- A", "LABEL B", "- B", "GOTO UNBEKANNT", "- nach unbekannt", "GOTO **", "- ohne Sprungziel", "LABEL Z", "- Z" };

        string dialog = Lauf(Konfig(), programm, d => Feld<TextBox>(d, "textBox_Sprungziel").Text = "Z");
        Assert.Contains("-\n B\n nach unbekannt\n Z\n-", dialog);

        // Runs append to the protocol, as the two serial numbers in the numbering test show, so
        // the file is deleted to check one run alone.
        File.Delete(Path.Combine(ordner, "PRK", "T.PRK"));
        // In the second run the target comes from the static PRF_Sprungziel instead of the
        // dialog's text box.
        Form_Messmodul.Messen.PRF_Sprungziel = "Z";
        Assert.Contains("-\n B\n nach unbekannt\n Z\n-", Lauf(Konfig(), programm));

        File.Delete(Path.Combine(ordner, "PRK", "T.PRK"));
        Assert.Contains("-\n B\n nach unbekannt\n ohne Sprungziel\n Z\n-", Lauf(Konfig(), programm));
    }

    [Fact]
    public void DO_Bloecke_laufen_nur_mit_passendem_Parameter()
    {
        string[] programm = { "DO A", "- Block A", "END A", "DO B", "- Block B", "END B", "DO C", "- Block C", "END C", "- Ende" };

        // With parameter AB, blocks A and B run and C is skipped without any message box.
        string mitParameter = Lauf(Konfig(), programm, d => Feld<TextBox>(d, "textBox_Parameter").Text = "AB");
        Assert.Contains("-\n Block A\n Block B\n Ende\n-", mitParameter);
        Assert.Empty(meldungen);

        File.Delete(Path.Combine(ordner, "PRK", "T.PRK"));
        // Without a parameter, all three blocks are skipped, each with its own message.
        Assert.Contains("-\n Ende\n-", Lauf(Konfig(), programm));
        Assert.Equal(3, meldungen.Count(m => m.StartsWith("Startparameter nicht vorhanden --> Block wird übersprungen!")));
    }

    [Fact]
    public void DO_ohne_passendes_END_laeuft_den_Block()
    {
        // DO X has no END: the block still runs, and the count mismatch is reported once.
        Assert.Contains("-\n Block X\n Ende\n-", Lauf(Konfig(), "DO X", "- Block X", "- Ende"));
        Assert.Equal(new[] { "Die Anzahl der DO- und END-Einträge stimmt nicht überein.\r\nBitte das Prüfprogramm noch einmal überprüfen!" }, meldungen);
    }

    [Fact]
    public void Eingerueckte_LABEL_DO_END_und_ein_Titel_mit_Do()
    {
        // The program is given as whole text with its own title. A title starting with "Do" must
        // not count as DO, and LABEL, DO and END are found despite the leading spaces.
        string protokoll = Lauf(Konfig(), "Dosierventil\r\n/\r\n(\r\nGOTO L\r\n- nicht gesprungen\r\n  LABEL L\r\n  DO A\r\n- Block A\r\n  END A\r\n- Ende\r\n", null);

        // The GOTO skips "nicht gesprungen", and block A is skipped for lack of parameter A, so
        // only Ende remains.
        Assert.Contains("-\n Ende\n-", protokoll);
        Assert.Equal(new[] { "Startparameter nicht vorhanden --> Block wird übersprungen!\r\n\nWeiter gehts in Zeile 8" }, meldungen);
    }

    [Fact]
    public void Falsche_Kartennummer_wird_gemeldet_und_die_Zeile_uebersprungen()
    {
        // Card numbers 0 and 26 are both rejected with a message, their lines are skipped, and the
        // program goes on.
        Assert.Contains("-\n Ende\n-", Lauf(Konfig(), "R:0= 1", "R:26= 1", "- Ende"));
        Assert.Equal(new[] { "Falsche Karten-Nr angegeben", "Falsche Karten-Nr angegeben" }, meldungen);
    }

    [Fact]
    public void Unlesbares_Pruefprogramm_fuehrt_zurueck_in_den_Dialog()
    {
        // Assigned inside the dialog callback, so the lock is taken just before OK and released
        // after the run.
        FileStream gesperrt = null;
        // With the program unreadable no protocol is written, so Lauf's final read of T.PRK throws
        // FileNotFoundException.
        Assert.Throws<FileNotFoundException>(() => Lauf(Konfig(), new[] { "- x" },
            // the program exists, but cannot be read while the dialog starts it
            d => gesperrt = new FileStream(Path.Combine(ordner, "PRF", "T.PRF"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)));
        gesperrt.Dispose();
        Assert.Single(meldungen);
        Assert.StartsWith("e_prf.HelpLink", meldungen[0]);
    }

    [Fact]
    public void Relais_werden_je_Matrix_auf_die_Ports_1_2_4_8_gepackt()
    {
        Pty matrix1 = Matrix("COM3");
        Pty matrix2 = Matrix("COM4");

        // Both matrices leave simulation. Relays are set on cards 1 to 4, then card 1 is cleared
        // with R:1= 0. Card 4 lands on matrix 2 and the other cards on matrix 1.
        Lauf(Konfig("^U.1 0", "^U.2 0", "U P.1= " + matrix1.Link, "U B.1= 115200", "U P.2= " + matrix2.Link, "U B.2= 115200"),
            "R:1= 1 20", "R:2= 13", "R:3= 20", "R:4= 2", "R:1= 0");

        // card 1: port 1 = bits 0-15, port 2 low nibble = bits 16-19; card 2: port 2 from bit 4 = bits
        // 0-11, port 4 low byte = bits 12-19; card 3: port 4 high byte = bits 0-7, port 8 = bits 8-19
        Assert.Equal(Rahmen(0x1F, 0, 0, 0x11, 0x00, 0x01, 0x12, 0x00, 0x08, 0x12, 0x00, 0x08, 0x14, 0x00, 0x01, 0x14, 0x00, 0x01, 0x18, 0x08, 0x00,
            0x11, 0x00, 0x00, 0x12, 0x00, 0x00, 0x1F, 0, 0), matrix1.Lesen(200, 2000));
        Assert.Equal(Rahmen(0x1F, 0, 0, 0x11, 0x00, 0x02, 0x12, 0x00, 0x00, 0x1F, 0, 0), matrix2.Lesen(200, 2000));
    }

    [Fact]
    public void Balken_steht_ausserhalb_der_Toleranz_am_Rand_und_folgt_grossen_Werten()
    {
        // The form is built but never shown. MesswertAnzeige is called directly with the static
        // Messen values.
        Form_Messmodul form = new Form_Messmodul();
        List<int> stellungen = new List<int>();
        // SollwertMin, Sollwert, SollwertMax, Messwert; the third and fourth with a limit equal to the set-point
        foreach (double[] w in new[] { new[] { 4, 5, 6, 7.0 }, new[] { 450, 500, 550, 502.0 }, new[] { 4, 5, 5, 5.5 }, new[] { 5, 5, 6, 4.5 } })
        {
            Form_Messmodul.Messen.SollwertMin = w[0];
            Form_Messmodul.Messen.Sollwert = w[1];
            Form_Messmodul.Messen.SollwertMax = w[2];
            Form_Messmodul.Messen.Messwert = w[3];
            form.MesswertAnzeige(0);
            stellungen.Add(Feld<EConTech.Windows.MACUI.MACTrackBar>(form, "macTrackBar1").Value);
        }
        form.Dispose();

        // Readings above the band pin the bar at 100 and readings below at -100, also where a
        // limit equals the set-point. 502 lies inside 450 to 550 and gives 4.
        Assert.Equal(new[] { 100, 4, 100, -100 }, stellungen);
    }

    [Fact]
    public void GPIB_Antwort_zu_kurz_oder_keine_Antwort_ist_fehlerhaft()
    {
        // GPIB 5 gets an answer that the test name calls too short. GPIB 6 has no .in file and so
        // gives no answer.
        Eingabe("GPIB5.in", "1.5\n");

        // Each failed reading is logged as 1000000000 between its limits and marked as a failed
        // measurement.
        string protokoll = Lauf(Konfig("^M 0", "M 5  B", "M 6  A"), "* Zu kurz", "M:Q.5= 1 1.5 2 e", "* Keine Antwort", "M:Q.6= -1 0 1 e");

        Assert.Contains("\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "Zu kurz....................................................:        1,000 1000000000      2,000 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n\n"
            + "\n!!! FEHLERHAFTE MESSUNG !!!\n"
            + "Keine Antwort..............................................:       -1,000 1000000000      1,000 V\n"
            + "!!! FEHLERHAFTE MESSUNG !!!\n", protokoll);
        Assert.Contains("Keithley DMM 199", meldungen);
    }

    [Fact]
    public void Matrix_deren_Port_nicht_aufgeht_schliesst_das_Modul_ohne_Lauf()
    {
        // An empty protocol is created beforehand because the module writes none and Lauf reads it
        // at the end.
        Eingabe(Path.Combine("PRK", "T.PRK"), "");

        // Matrix 2 leaves simulation with a port path where no pty exists, so opening it fails.
        string protokoll = Lauf(Konfig("^U.2 0", "U P.2= " + Path.Combine(ordner, "COM9"), "U B.2= 115200"), "- Kommentar");

        // The protocol stays empty: the module closed before any program line ran.
        Assert.Equal("", protokoll);
        Assert.Single(meldungen);
    }

    [Fact]
    public void Protokoll_Kommentare_Ein_Aus_lange_Namen_und_negative_Werte()
    {
        // X answers the identification. 2 goes to the step run while logging is off; -12.5 and
        // 123456 go to the logged steps.
        Eingabe("USBInstrument1.in", "X\n2\n-12.5\n123456\n");

        // ")" turns logging off and "(" turns it back on, so "- aus" and "* Aus" stay out of the
        // protocol. E:mA changes the unit for the following step.
        string protokoll = Lauf(Konfig("^M 0", "M U.1= A"),
            "I:U.1= CONF:VOLT:DC", "- Kommentar", ")", "- aus", "* Aus", "M:U.1= 1 2 3 e", "(", "* Negativ", "M:U.1= -20 -10 0 e", "E:mA",
            "* Ein sehr langer Pruefschrittname, der ueber die Spaltenbreite von 59 Zeichen hinausgeht", "M:U.1= 100000 200000 300000 e");

        // The long name is cut at the column width before the colon, and the six-digit values are
        // printed without decimals.
        Assert.Contains("-\n Kommentar\n"
            + "Negativ....................................................:      -20,000    -12,500      0,000 V\n"
            + "Ein sehr langer Pruefschrittname, der ueber die Spaltenbre:       100000     123456     300000 mA\n-", protokoll);
    }

    [Fact]
    public void Nummernmaske_und_Hochzaehlen_nach_bestandener_Pruefung()
    {
        Konfiguration.Auto_Nummerierung = false;
        List<string> prüfnummern = new List<string>();
        // Two runs. Only the first changes the dialog, and later showings keep its values. Each
        // callback records the Prüfnummer the dialog built before OK.
        Lauf(Konfig("A 1"), new[] { "- x" }, dialog =>
        {
            if (prüfnummern.Count == 0)
            {
                Feld<RadioButton>(dialog, "radioButton_Nummerierung_ein").Checked = true;
                Feld<TextBox>(dialog, "textBox_Laufende_Nummer").Text = "42";
                Feld<TextBox>(dialog, "textBox_Nummerierung").Text = "P-*-A";
                // The Leave handler applies the mask: * becomes the number padded to four digits,
                // so 42 gives P-0042-A.
                Aufrufen(dialog, "textBox_Nummerierung_Leave");
            }
            prüfnummern.Add(Form_Messmodul.Messen.Prüfnummer);
        }, 2);

        // The passed run counts up by one, so the second start gets P-0043-A.
        Assert.Equal(new[] { "P-0042-A", "P-0043-A" }, prüfnummern);
        string protokoll = File.ReadAllText(Path.Combine(ordner, "PRK", "T.PRK"));
        Assert.Contains("Seriennummer:       P-0042-A", protokoll);
        Assert.Contains("Seriennummer:       P-0043-A", protokoll);
    }

    [Fact]
    public void Getippter_Programmname_mit_PRF_wird_gestartet()
    {
        // Another program in the same folder, with a title, a comment line and "(" like the ones
        // Lauf writes.
        File.WriteAllText(Path.Combine(ordner, "PRF", "ANDERES.PRF"), "Anderes\r\n/\r\n(\r\n- anderes\r\n", Encoding.UTF8);

        // T.PRF, the program of the last run, still exists
        string protokoll = Lauf(Konfig(), new[] { "- T" }, d => Feld<TextBox>(d, "textBox_Prüfprogramm").Text = "ANDERES.PRF");

        Assert.Contains("-\n anderes\n-", protokoll);
    }

    [Fact]
    public void Gewaehlte_Protokolldatei_liegt_im_gespeicherten_Ordner()
    {
        // An empty protocol file for the operator to pick in the file dialog.
        File.WriteAllText(Path.Combine(ordner, "PRK", "ALT.PRK"), "");
        // The dialog is shown without ShowDialog, so the file dialog opened by the button handler
        // runs the loop in which the timer ticks.
        Form_Barcode dialog = new Form_Barcode();
        dialog.Show();
        System.Windows.Forms.Timer bediener = new System.Windows.Forms.Timer();
        bediener.Interval = 20;
        bediener.Tick += delegate
        {
            // Finds the file dialog by its title. Visible skips a dialog that is already closing.
            foreach (Form auswahl in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text == "Protokoll-Datei auswählen").ToArray())
            {
                // the operator types the name of a protocol in the offered folder and presses Open
                Control[] steuerelemente = auswahl.Controls.Cast<Control>().ToArray();
                // The editable combo box takes the typed file name, and the dialog's AcceptButton
                // confirms it.
                steuerelemente.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "ALT.PRK";
                ((Button)auswahl.AcceptButton).PerformClick();
            }
        };
        bediener.Start();
        // Returns only after the file dialog closes, since its modal loop runs on this thread.
        Aufrufen(dialog, "button_ProtokollPfad_Click");
        bediener.Dispose();
        dialog.Close();
        dialog.Dispose();

        // textBox_Protokoll_MouseDoubleClick opens the protocol under folder and name joined as they are
        Assert.True(File.Exists(Form_Messmodul.Messen.ProtokollPfad + Form_Messmodul.Messen.ProtokollDateiname));
    }

    [Fact]
    public void Schliessen_des_Debugfensters_beendet_das_Warten_auf_weiter()
    {
        // Shown non-modally. The test relies on the timer ticking on this thread while
        // button_Weiter_WaitForClick waits.
        Form_Debugausgaben debug = new Form_Debugausgaben();
        debug.Show();
        bool wartetNochNachDemSchliessen = false;
        int takte = 0;
        System.Windows.Forms.Timer bediener = new System.Windows.Forms.Timer();
        bediener.Interval = 20;
        bediener.Tick += delegate
        {
            // The first tick closes the window. The wait should return then, well before the
            // hundredth tick about two seconds later.
            if (++takte == 1)
            {
                debug.Close();
            }
            else if (takte == 100)
            {
                // still waiting two seconds after the window closed: let the test go on
                wartetNochNachDemSchliessen = true;
                Aufrufen(debug, "button_Weiter_Click");
            }
        };
        bediener.Start();
        debug.button_Weiter_WaitForClick();
        bediener.Dispose();

        Assert.False(wartetNochNachDemSchliessen);
    }

    [Fact]
    public void Abgebrochene_Programmauswahl_laesst_den_Dialog_offen()
    {
        // Writes the configuration itself instead of using Lauf, because this flow never starts a
        // run and leaves no protocol for Lauf to read.
        File.WriteAllText(cfg, Konfig());
        // With no program name, pressing OK opens the program picker instead of starting a run.
        Form_Messmodul.Messen.PRF_ohnePfad = null;
        bool auswahlAbgebrochen = false;
        bool dialogDanachOffen = false;
        Form_Messmodul form = new Form_Messmodul();
        System.Windows.Forms.Timer bediener = new System.Windows.Forms.Timer();
        bediener.Interval = 20;
        bediener.Tick += delegate
        {
            // Message boxes and the picker are closed; closing the picker cancels it.
            foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
            {
                if (offen.GetType().Name == "MessageBoxForm" || offen.Text == "Prüfprogramm auswählen")
                {
                    auswahlAbgebrochen |= offen.Text == "Prüfprogramm auswählen";
                    offen.Close();
                }
                else if (offen is Form_Barcode && !auswahlAbgebrochen && offen.Tag == null)
                {
                    // Starten with an empty program box opens the picker; clicked after this tick
                    offen.Tag = "gestartet";
                    // BeginInvoke defers the click until after this tick, since the picker it
                    // opens is modal.
                    offen.BeginInvoke((MethodInvoker)Feld<Button>(offen, "button_Barcode_OK").PerformClick);
                }
                else if (offen is Form_Barcode && auswahlAbgebrochen)
                {
                    // The dialog is still visible after the cancelled picker; Cancel then ends the
                    // module.
                    dialogDanachOffen = true;
                    Feld<Button>(offen, "button_Barcode_Cancel").PerformClick();
                }
            }
        };
        bediener.Start();
        form.ShowDialog();
        bediener.Dispose();
        form.Dispose();

        Assert.True(auswahlAbgebrochen);
        Assert.True(dialogDanachOffen);
    }

    /// <summary>
    /// Writes the program (title line and a comment line first, then "(" so lines are logged) and
    /// opens the module as the main menu does; the dialog is started "laeufe" times, each time after
    /// einstellen. Returns the protocol.
    /// </summary>
    private string Lauf(string konfiguration, string[] zeilen, Action<Form> einstellen = null, int laeufe = 1)
    {
        // Every line ends in CR LF, including the last.
        return Lauf(konfiguration, "Test\r\n/\r\n(\r\n" + string.Join("\r\n", zeilen) + "\r\n", einstellen, laeufe);
    }

    private string Lauf(string konfiguration, params string[] zeilen)
    {
        // For programs given as plain lines: one run and no dialog changes.
        return Lauf(konfiguration, zeilen, null, 1);
    }

    private string Lauf(string konfiguration, string programm, Action<Form> einstellen, int laeufe = 1)
    {
        // Written where Load reads it, replacing the file the constructor saved.
        File.WriteAllText(cfg, konfiguration);
        File.WriteAllText(Path.Combine(ordner, "PRF", "T.PRF"), programm, Encoding.UTF8);
        meldungen.Clear();
        // Counts dialog showings. The first laeufe showings get OK; the next gets Cancel, which
        // ends the module and lets ShowDialog return.
        int dialoge = 0;
        Form_Messmodul form = new Form_Messmodul();
        System.Windows.Forms.Timer bediener = new System.Windows.Forms.Timer();
        bediener.Interval = 20;
        bediener.Tick += delegate
        {
            foreach (Form offen in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (offen.GetType().Name == "MessageBoxForm")
                {
                    // Message boxes are found by type name, and their text is read from the
                    // private field msgbox_text.
                    meldungen.Add((string)offen.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(offen));
                    offen.Close();
                }
                else if (offen is Form_Barcode && offen.Visible && offen.Tag == null)
                {
                    // marks this showing as handled; the dialog clears Tag again below when it closes
                    offen.Tag = dialoge;
                    // Hooked once per showing. Zurücksetzen removes it again, so handlers do not
                    // pile up over several runs.
                    offen.VisibleChanged += Zurücksetzen;
                    if (dialoge++ < laeufe)
                    {
                        if (einstellen != null)
                        {
                            einstellen(offen);
                        }
                        Feld<Button>(offen, "button_Barcode_OK").PerformClick();
                    }
                    else
                    {
                        Feld<Button>(offen, "button_Barcode_Cancel").PerformClick();
                    }
                }
            }
            // Types one queued value per tick, only while the box accepts input, and confirms it
            // with a simulated Return key-up.
            TextBox messwert = Feld<TextBox>(form, "textBox_Messwert");
            if (!messwert.ReadOnly && getippt.Count > 0)
            {
                messwert.Text = getippt.Dequeue();
                Aufrufen(form, "textBox_Messwert_KeyUp", messwert, new KeyEventArgs(Keys.Return));
            }
            // Mode d shows Weiter and waits for it; pressing it lets the repeated measurement go
            // on.
            if (Feld<Button>(form, "button_weiter").Visible && char.ToLower(Form_Messmodul.Messen.Messart) == 'd')
            {
                Aufrufen(form, "button_weiter_Click", null, EventArgs.Empty);
            }
        };
        bediener.Start();
        // Modal loop on this thread; the timer ticks inside it until the dialog is cancelled.
        form.ShowDialog();
        bediener.Dispose();
        form.Dispose();
        // the protocol's lines end in Environment.NewLine
        return File.ReadAllText(Path.Combine(ordner, "PRK", "T.PRK")).Replace("\r\n", "\n");
    }

    private static void Zurücksetzen(object sender, EventArgs e)
    {
        // Runs on every visibility change of a handled dialog. Only the change to hidden clears
        // Tag and removes the handler.
        Form dialog = (Form)sender;
        if (!dialog.Visible)
        {
            dialog.Tag = null;
            dialog.VisibleChanged -= Zurücksetzen;
        }
    }

    /// <summary>System.cfg: USB matrix system, all in simulation unless a line says otherwise.</summary>
    private static string Konfig(params string[] zeilen)
    {
        // Base lines: ^M 1 and ^U.1 1 to ^U.8 1 keep the instruments and all eight matrices
        // simulated.
        List<string> alle = new List<string> { "HU", "^M 1", "B 0", "A 0" };
        for (int n = 1; n <= 8; n++)
        {
            alle.Add("^U." + n + " 1");
        }
        // Test lines come after the defaults, so a test takes a device out of simulation by adding
        // the opposite line, such as ^M 0.
        alle.AddRange(zeilen);
        alle.AddRange(new[] { "Z 0", "L Musterfirma GmbH" });
        return string.Join("\r\n", alle) + "\r\n";
    }

    private Pty Matrix(string name)
    {
        // Created in the test folder; its Link is the port path the configuration names.
        Pty pty = new Pty(ordner, name);
        ptys.Add(pty);
        return pty;
    }

    private void Eingabe(string datei, string text)
    {
        // Code page 28591 (ISO-8859-1) maps each char to exactly one byte, so the file holds the
        // bytes given as text.
        File.WriteAllText(Path.Combine(ordner, datei), text, Encoding.GetEncoding(28591));
    }

    private string Ausgabe(string datei)
    {
        return File.ReadAllText(Path.Combine(ordner, datei), Encoding.GetEncoding(28591));
    }

    private static byte[] Rahmen(params int[] gruppeHL)
    {
        // Every three values form one 5-byte frame FF g h l FF. For example, Rahmen(0x1F, 0, 0)
        // gives FF 1F 00 00 FF. The count must be a multiple of three.
        List<byte> rahmen = new List<byte>();
        for (int n = 0; n < gruppeHL.Length; n += 3)
        {
            rahmen.AddRange(new byte[] { 0xFF, (byte)gruppeHL[n], (byte)gruppeHL[n + 1], (byte)gruppeHL[n + 2], 0xFF });
        }
        return rahmen.ToArray();
    }

    private static T Feld<T>(object objekt, string name)
    {
        // Reads a field by name, public or not. For an unknown name GetField returns null and the
        // call fails.
        return (T)objekt.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objekt);
    }

    private static void Aufrufen(object objekt, string methode, params object[] argumente)
    {
        // No arguments means an event handler, so sender null and EventArgs.Empty are passed.
        if (argumente.Length == 0)
        {
            argumente = new object[] { null, EventArgs.Empty };
        }
        // Only non-public instance methods are found. An exception thrown inside reaches the
        // caller wrapped in TargetInvocationException.
        objekt.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objekt, argumente);
    }

    private static void Zurücklegen(string datei, byte[] alt)
    {
        // null means no file existed before the test, so one created since is deleted.
        if (alt != null)
        {
            File.WriteAllBytes(datei, alt);
        }
        else if (File.Exists(datei))
        {
            File.Delete(datei);
        }
    }
}
