/*
 * Tests Form_Editor by setting its controls and clicking its buttons, then reading the program
 * text from richTextBox_PRF and private fields by reflection. Each test gets a new form, shown in
 * the constructor and closed and disposed in Dispose, along with a temporary folder that is
 * deleted only if a test created it. Dialogs opened by handlers are answered by MitMeldungen,
 * which returns their captions. File dialogs are never shown: the test sets FileName and raises
 * OnFileOk directly, so the form's FileOk handlers run as after a user's choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using USB_Schaltmatrix;
using Xunit;

// Prüfprogrammeditor: each test drives a shown Form_Editor through its own controls and handlers.
// Message boxes are answered by a timer on the test thread, so none can block.
public class EditorTests : IDisposable
{
    readonly Form_Editor editor = new Form_Editor();
    /// <summary>
    /// A unique name under the temp folder for each instance, so tests never share files; only the
    /// save test creates it.
    /// </summary>
    readonly string ordner = Path.Combine(Path.GetTempPath(), "EditorTests_" + Guid.NewGuid().ToString("N"));

    public EditorTests()
    {
        editor.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        editor.Close();
        editor.Dispose();
        if (Directory.Exists(ordner))
            Directory.Delete(ordner, true);
    }

    T Ctl<T>(string name) where T : Control
    {
        return (T)editor.Controls.Find(name, true)[0];
    }

    T Feld<T>(string name)
    {
        // Reads a private instance field; GetField returns null for an unknown name, and GetValue
        // then throws NullReferenceException.
        return (T)typeof(Form_Editor).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
    }

    void Klick(string button)
    {
        Ctl<Button>(button).PerformClick();
        Application.DoEvents();
    }

    string[] Zeilen
    {
        // Read fresh on each access, so it reflects the editor text after the last action.
        get { return Ctl<RichTextBox>("richTextBox_PRF").Lines; }
    }

    // Runs the action and answers every modal box it opens; returns the boxes' captions.
    static List<string> MitMeldungen(DialogResult antwort, Action aktion)
    {
        var titel = new List<string>();
        // A Windows Forms timer ticks on the test thread only while a message loop runs. A modal
        // form opened inside aktion runs such a loop, so the tick fires there every 50 ms.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // ToList takes a copy, so the loop does not walk the live collection while forms
            // close.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.Modal)
                {
                    titel.Add(f.Text);
                    // Setting DialogResult on a modal form ends its ShowDialog with that value, as
                    // if the matching button had been pressed.
                    f.DialogResult = antwort;
                }
        };
        timer.Start();
        try
        {
            aktion();
        }
        finally
        {
            // Runs in finally so the timer stops even when aktion throws and cannot answer boxes
            // from a later test.
            timer.Dispose();
        }
        return titel;
    }

    void KopfErstellen(string prüfsystem)
    {
        // The chosen radio button decides the test system written into the header's third line.
        Ctl<RadioButton>(prüfsystem).Checked = true;
        Ctl<TextBox>("textBox_Bezeichnung").Text = "Editor Test";
        Ctl<TextBox>("textBox_Name").Text = "Prüfer";
        // After this click, the relay checkboxes and the device number box are enabled, as
        // Programmkopf_je_Prüfsystem checks.
        Klick("button_PRF_Erstellen");
    }

    void Relaiszeile(string karte, params int[] relais)
    {
        Ctl<TextBox>("textBox_RelaisKarte").Text = karte;
        foreach (int r in relais)
            Ctl<CheckBox>("checkBox_Rel" + r).Checked = true;
        // With no relays given, no box is checked here, so a card that has relays on gets the
        // all-off line R:n= 0.
        Klick("button_Relaisbefehl");
    }

    [Theory]
    [InlineData("radioButton_Prüfsystem_Umatrix", "/ Testsystem: USB-Schaltmatrix ")]
    [InlineData("radioButton_Prüfsystem_Unimenu", "/ Testsystem: Unimenu 10 ")]
    public void Programmkopf_je_Prüfsystem(string prüfsystem, string testsystem)
    {
        KopfErstellen(prüfsystem);

        Assert.Equal("Editor Test ", Zeilen[0]);
        Assert.Equal(testsystem, Zeilen[2]);
        Assert.Equal("/ Erstellt von: Prüfer ", Zeilen[5]);
        Assert.True(Ctl<CheckBox>("checkBox_Rel1").Enabled);
        Assert.True(Ctl<TextBox>("textBox_Initstring_GerätNr").Enabled);
    }

    [Fact]
    public void Relaiszeilen_zweier_Karten_und_alle_aus()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");

        // No answers any box that opens; the empty list shows that none did.
        var meldungen = MitMeldungen(DialogResult.No, () =>
        {
            Relaiszeile("1", 1, 2, 3);
            Relaiszeile("2", 13);
            Relaiszeile("1");
        });

        Assert.Empty(meldungen);
        // The header fills indexes 0-8, so relay lines start at index 9; the third line, R:1= 0,
        // switches card 1 off again.
        Assert.Equal(new[] { "R:1= 1 2 3 ", "R:2= 13 ", "R:1= 0 " }, Zeilen.Skip(9).Take(3));
        var status = Feld<bool[,]>("Status_Karte");
        // Status_Karte is indexed [card - 1, relay - 1], so card 1's relays 1-3 must be cleared,
        // and [1, 12] is card 2, relay 13.
        Assert.False(status[0, 0] || status[0, 1] || status[0, 2]);
        Assert.True(status[1, 12]);
    }

    [Fact]
    public void Wirkungsloser_Relaisbefehl_wird_nur_auf_Ja_eingefügt()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        int vorher = Zeilen.Length;

        // Card 5 has no relay on and none is checked, so the line would change nothing. The form
        // asks about it, and the No answer leaves the text unchanged.
        var meldungen = MitMeldungen(DialogResult.No, () => Relaiszeile("5"));

        Assert.Equal(new[] { "Wirkungsloser Relaisbefehl" }, meldungen);
        Assert.Equal(vorher, Zeilen.Length);
    }

    [Fact]
    public void Kartennummer_keine_Zahl_meldet_Fehler()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        string vorher = Ctl<RichTextBox>("richTextBox_PRF").Text;

        // A non-number card opens exactly one box, leaves the text unchanged and clears the card
        // box.
        var meldungen = MitMeldungen(DialogResult.OK, () => Relaiszeile("abc", 1));

        Assert.Equal(new[] { "Karten-Nummer fehlerhaft!" }, meldungen);
        Assert.Equal(vorher, Ctl<RichTextBox>("richTextBox_PRF").Text);
        Assert.Equal("", Ctl<TextBox>("textBox_RelaisKarte").Text);
    }

    [Fact]
    public void Kartennummer_über_256_fügt_nichts_ein()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        string vorher = Ctl<RichTextBox>("richTextBox_PRF").Text;

        // A card number above 256 opens no box and inserts nothing.
        var meldungen = MitMeldungen(DialogResult.OK, () => Relaiszeile("257", 1));

        Assert.Empty(meldungen);
        Assert.Equal(vorher, Ctl<RichTextBox>("richTextBox_PRF").Text);
    }

    [Fact]
    public void Initzeile_einfügen()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");

        // A valid device number enables the init string box; the button then inserts the init text
        // as given.
        Ctl<TextBox>("textBox_Initstring_GerätNr").Text = "1";
        Ctl<TextBox>("textBox_InitString").Text = "I:U.1= *RST";
        Klick("button_Initstring");

        Assert.Contains("I:U.1= *RST", Zeilen);
    }

    [Fact]
    public void Geräte_Nr_mit_zwei_Zeichen_meldet_Fehler()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");

        // The box opens as soon as Text is set, so the assignment itself must run inside
        // MitMeldungen.
        var meldungen = MitMeldungen(DialogResult.OK, () => Ctl<TextBox>("textBox_Initstring_GerätNr").Text = "12");

        Assert.Single(meldungen);
        Assert.False(Ctl<TextBox>("textBox_InitString").Enabled);
    }

    [Fact]
    public void Zeilennummer_bei_Taste_und_Doppelklick()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        var prf = Ctl<RichTextBox>("richTextBox_PRF");
        var label = Ctl<Label>("label_ZeileNr");
        // Both methods are protected; invoking them raises KeyUp and MouseDoubleClick as real
        // input would, without needing focus or a mouse.
        MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
        MethodInfo onDoppelklick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

        // Puts the caret in line index 2; after the key-up, the label shows the one-based number
        // 3.
        prf.Select(prf.GetFirstCharIndexFromLine(2) + 3, 0);
        onKeyUp.Invoke(prf, new object[] { new KeyEventArgs(Keys.Down) });
        Assert.Equal("3", label.Text);

        prf.Select(prf.GetFirstCharIndexFromLine(4) + 3, 0);
        // With the caret in line index 4, a double-click shows 5 and selects the whole line's
        // text.
        onDoppelklick.Invoke(prf, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
        Assert.Equal("5", label.Text);
        Assert.Equal(Zeilen[4], prf.SelectedText);
    }

    [Fact]
    public void Speichern_löschen_öffnen()
    {
        Directory.CreateDirectory(ordner);
        string datei = Path.Combine(ordner, "TEST.PRF");
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        Relaiszeile("1", 1, 2);
        string[] geschrieben = Zeilen;

        var speichern = Feld<SaveFileDialog>("saveFileDialog_PRF");
        speichern.FileName = datei;
        // Raising FileOk runs the form's save handler for FileName without showing a dialog.
        typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(speichern, new object[] { new CancelEventArgs() });

        // Read as UTF-8; the header line keeps its trailing space.
        Assert.Equal("Editor Test ", File.ReadAllLines(datei, Encoding.UTF8)[0]);
        Assert.Contains("R:1= 1 2 ", File.ReadAllLines(datei, Encoding.UTF8));

        Klick("button_AllesLöschen");
        Assert.Equal("", Ctl<RichTextBox>("richTextBox_PRF").Text);
        // Clearing everything also resets the relay status, not just the text.
        Assert.False(Feld<bool[,]>("Status_Karte")[0, 0]);

        var öffnen = Feld<OpenFileDialog>("openFileDialog_PRF");
        öffnen.FileName = datei;
        typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(öffnen, new object[] { new CancelEventArgs() });

        // Opening the saved file must restore exactly the lines that were written.
        Assert.Equal(geschrieben, Zeilen);
    }

    [Fact]
    public void Doppelklick_in_den_leeren_Editor()
    {
        var prf = Ctl<RichTextBox>("richTextBox_PRF");

        typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(prf, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });

        Assert.Equal("1", Ctl<Label>("label_ZeileNr").Text);
        Assert.Equal("", prf.SelectedText);
    }

    [Fact]
    public void Geräte_Nr_außerhalb_1_bis_4_sperrt_den_Initstring()
    {
        KopfErstellen("radioButton_Prüfsystem_Umatrix");
        var nr = Ctl<TextBox>("textBox_Initstring_GerätNr");
        var initString = Ctl<TextBox>("textBox_InitString");

        // Numbers 1-4 enable the init string box, while 0 and 12 each open one box and disable it;
        // 12 is tested only after a valid number has been set again.
        nr.Text = "4";
        Assert.True(initString.Enabled);
        Assert.Single(MitMeldungen(DialogResult.OK, () => nr.Text = "0"));
        Assert.False(initString.Enabled);

        nr.Text = "1";
        Assert.Single(MitMeldungen(DialogResult.OK, () => nr.Text = "12"));
        Assert.False(initString.Enabled);
    }
}
