/*
 * Tests Form_Configmodul's loading, saving and error display against a System.cfg in the CFG
 * folder under Application.StartupPath. The constructor notes whether that folder existed and
 * keeps the bytes of any file already there. Dispose closes the form, then either restores those
 * bytes or deletes the file, and removes the folder only when the test created it. Öffnen writes
 * the lines before it builds the form, so the form finds them. After a save, the test reads the
 * file back and also runs Konfiguration.init on it to check the parsed values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using USB_Schaltmatrix;
using USB_Schaltmatrix_Bibliothek;
using Xunit;

// Configmodul: each test writes its own System.cfg where the form reads it (Application.StartupPath
// is the test host's folder here), drives a shown Form_Configmodul and puts the folder back after.
// The form shows syntax errors in a label, so no message box can block.
public class ConfigmodulTests : IDisposable
{
    // Every key once, so that init sets every line number that schreiben uses, whatever an
    // earlier test left in the static Konfiguration. Lines are CRLF as TextDatei.WriteLine needs.
    static readonly string[] Datei =
    {
        "/ Testsystem-Hardware",                                        //  1
        "HU",                                                           //  2
        "^M 1",                                                         //  3
        "^U.1 0", "^U.2 1", "^U.3 1", "^U.4 1",                         //  4-7
        "^U.5 1", "^U.6 1", "^U.7 1", "^U.8 1",                         //  8-11
        "U P.1= COM3",                                                  // 12
        "U B.1= 115200",                                                // 13
        "B 0", "A 0", "! 0", "% 1", "Z 1", "K 3",                       // 14-19
        "L Musterfirma GmbH",                                           // 20
        "# 0", "W 100",                                                 // 21-22
        "M U.1= A", "M U.2= -", "M U.3= -", "M U.4= -",                 // 23-26
        "M R.1= G com5", "M R.1= G b9600",                              // 27-28
        "M R.2= - ", "M R.2= - b0", "M R.3= - ", "M R.3= - b0",         // 29-32
        "M R.4= - ", "M R.4= - b0"                                      // 33-34
    };

    readonly string ordner = Application.StartupPath + @"\CFG";
    readonly string pfad = Application.StartupPath + @"\CFG\System.cfg";
    /// <summary>
    /// True when the CFG folder did not exist before the test; Dispose then deletes it with all its
    /// contents.
    /// </summary>
    readonly bool ordnerNeu;
    /// <summary>
    /// Null when no System.cfg was there before; Dispose then deletes the test's file instead of
    /// writing bytes back.
    /// </summary>
    readonly byte[] alteDatei;
    Form_Configmodul form;

    public ConfigmodulTests()
    {
        // Checked before CreateDirectory, because that call does nothing on an existing folder and
        // would hide the difference.
        ordnerNeu = !Directory.Exists(ordner);
        Directory.CreateDirectory(ordner);
        if (File.Exists(pfad))
            alteDatei = File.ReadAllBytes(pfad);
    }

    public void Dispose()
    {
        // Stays null if Öffnen was never reached or threw before the form was built.
        if (form != null)
        {
            form.Close();
            form.Dispose();
        }
        if (alteDatei != null)
            File.WriteAllBytes(pfad, alteDatei);
        else
            File.Delete(pfad);
        if (ordnerNeu)
            Directory.Delete(ordner, true);
    }

    void Öffnen(string[] zeilen)
    {
        // Joins with CRLF and ends with one, so the file holds exactly the given lines; the save
        // test builds its expected text the same way.
        File.WriteAllText(pfad, string.Join("\r\n", zeilen) + "\r\n");
        form = new Form_Configmodul();
        form.Show();
        // Processes pending window messages so the shown form is settled before the test reads its
        // controls.
        Application.DoEvents();
    }

    T Ctl<T>(string name) where T : Control
    {
        // Find searches nested containers too; it takes the first match and throws when no control
        // has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    DataGridViewCellCollection Zeile(string grid, int nr)
    {
        // Row index is device number minus one: row 0 shows U P.1 and U B.1, and row 1 shows M
        // U.2, as the save test shows.
        return Ctl<DataGridView>(grid).Rows[nr].Cells;
    }

    [Fact]
    public void Laden_zeigt_die_Werte_der_Datei()
    {
        Öffnen(Datei);

        Assert.True(Ctl<RadioButton>("radioButton_HU").Checked);
        Assert.True(Ctl<CheckBox>("checkBox_Fehlerprotokoll").Checked);
        Assert.False(Ctl<CheckBox>("checkBox_Barcode_scannen").Checked);
        Assert.Equal("100", Ctl<TextBox>("textBox_Wartezeit_Nullsetzen").Text);
        Assert.Equal("Musterfirma GmbH", Ctl<TextBox>("textBox_Firmenname").Text);
        // object[] equality compares elements with Equals, so the baud rate cell must hold the int
        // 115200, not the string.
        Assert.Equal(new object[] { "COM3", 115200, false },
            new[] { Zeile("dataGridView_Schaltmatrix", 0)[1].Value, Zeile("dataGridView_Schaltmatrix", 0)[2].Value, Zeile("dataGridView_Schaltmatrix", 0)[3].Value });
        Assert.Equal("A", Zeile("dataGridView_USB_Messgeräte", 0)[1].Value);
        // The two R.1 lines (27 and 28) feed one row: code G and port com5 come from the first,
        // and 9600 comes from the b prefix of the second.
        Assert.Equal(new object[] { "G", "com5", 9600 },
            new[] { Zeile("dataGridView_RS232_Messgeräte", 0)[1].Value, Zeile("dataGridView_RS232_Messgeräte", 0)[2].Value, Zeile("dataGridView_RS232_Messgeräte", 0)[3].Value });
        Assert.Contains("L = Keithley DMM 2000", Ctl<Label>("label_RS232_Codes").Text);
        // An empty label means loading found no syntax error.
        Assert.Equal("", Ctl<Label>("label_Fehlermeldung").Text);
    }

    [Fact]
    public void Speichern_schreibt_Änderungen_in_dieselben_Zeilen()
    {
        Öffnen(Datei);
        Ctl<CheckBox>("checkBox_Barcode_scannen").Checked = true;
        Ctl<TextBox>("textBox_Nachkommastellen").Text = "2";
        Ctl<TextBox>("textBox_Firmenname").Text = "Beispiel AG";
        Zeile("dataGridView_Schaltmatrix", 0)[1].Value = "COM8";
        Zeile("dataGridView_USB_Messgeräte", 1)[1].Value = "V";
        Zeile("dataGridView_RS232_Messgeräte", 0)[3].Value = "19200";

        Ctl<Button>("button_Speichern").PerformClick();

        string[] erwartet = (string[])Datei.Clone();
        erwartet[12 - 1] = "U P.1= COM8";
        erwartet[14 - 1] = "B 1";
        erwartet[19 - 1] = "K 2";
        erwartet[20 - 1] = "L Beispiel AG";
        erwartet[24 - 1] = "M U.2= V";
        erwartet[28 - 1] = "M R.1= G b19200";
        Assert.Equal(string.Join("\r\n", erwartet) + "\r\n", File.ReadAllText(pfad));

        // Parses the saved file again, which also leaves the static Konfiguration holding these
        // values for later tests.
        Konfiguration.init(pfad);
        Assert.True(Konfiguration.Barcode_scannen);
        Assert.Equal("Beispiel AG", Konfiguration.Firmenname);
        Assert.Equal("COM8", Konfiguration.serialPort_USB_Schaltmatrix_1.PortName);
        Assert.Equal(19200, Konfiguration.RS232_Messgerät_Baudrate_[0]);
    }

    [Fact]
    public void Syntaxfehler_wird_angezeigt()
    {
        string[] zeilen = (string[])Datei.Clone();
        zeilen[14 - 1] = "B x";
        Öffnen(zeilen);

        Assert.Equal("Syntax-Fehler in der Systemkonfiguration (Barcode)", Ctl<Label>("label_Fehlermeldung").Text);
    }
}
