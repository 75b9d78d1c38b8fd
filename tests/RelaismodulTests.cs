/*
 * These tests drive the relay form only through its controls. Klick finds a button or radio button
 * by name, calls PerformClick and pumps the message loop; the tests then read the bytes that
 * reached a pty, either directly with Lesen or through the echo thread. Oeffnen writes System.cfg,
 * starts the timer that records and closes message boxes, and shows the form. In command mode the
 * echo thread answers each byte and appends it to the shared empfangen list under a lock. Dispose
 * undoes things in dependency order: form, timer, echo thread, ports, the static Bytemode flag,
 * System.cfg, ptys and the temp folder.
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
/// Relaismodul (Form_Relaismodul) as the main menu opens it, with a pty standing in for USB
/// switch matrix 1 (and 2). Load reads Application.StartupPath\CFG\System.cfg; in the test host
/// StartupPath is the folder of testhost.net48.exe, so each test writes its System.cfg there and
/// the old file is put back afterwards. Message boxes are closed by a timer on the test thread,
/// which keeps their texts. Needs an X display and LD_PRELOAD=libptyshim.so.
/// </summary>
public class RelaismodulTests : IDisposable
{
    private readonly string ordner = Programmstart.TempOrdner();
    private readonly Pty matrix1;
    private readonly Pty matrix2;
    /// <summary>
    /// This is the same path the form reads at load. It lies outside the temp folder, so the
    /// constructor saves its state and Dispose restores it.
    /// </summary>
    private readonly string cfg = Path.Combine(Application.StartupPath, "CFG", "System.cfg");
    /// <summary>
    /// Null means no System.cfg existed. Dispose then deletes the written file, or the whole CFG
    /// folder if cfgOrdnerNeu is set.
    /// </summary>
    private readonly byte[] cfgAlt;
    private readonly bool cfgOrdnerNeu;
    private readonly List<string> meldungen = new List<string>();
    private readonly List<byte> empfangen = new List<byte>();
    private System.Windows.Forms.Timer meldungenSchliessen;
    private Thread echo;
    /// <summary>
    /// Set on the test thread and polled by the echo loop. Volatile keeps the loop from caching a
    /// stale value.
    /// </summary>
    private volatile bool echoEnde;
    private Form_Relaismodul form;

    public RelaismodulTests()
    {
        matrix1 = new Pty(ordner, "COM3");
        matrix2 = new Pty(ordner, "COM4");
        cfgOrdnerNeu = !Directory.Exists(Path.GetDirectoryName(cfg));
        cfgAlt = File.Exists(cfg) ? File.ReadAllBytes(cfg) : null;
        // Bytemode is static and shared by every test. Each test starts in byte mode, and Dispose
        // sets it back because the mode-switch tests change it.
        Konfiguration.Bytemode = true;
    }

    public void Dispose()
    {
        // A test may already have closed the form, so IsDisposed guards against closing and
        // disposing it a second time.
        if (form != null && !form.IsDisposed)
        {
            form.Close();
            form.Dispose();
        }
        if (meldungenSchliessen != null)
        {
            meldungenSchliessen.Dispose();
        }
        // The echo thread reads from the pty, so it must have stopped before the ptys are
        // disposed. Each of its reads gives up after 50 ms, so Join returns soon.
        echoEnde = true;
        if (echo != null)
        {
            echo.Join();
        }
        Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
        Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
        Konfiguration.Bytemode = true;
        if (cfgAlt != null)
        {
            File.WriteAllBytes(cfg, cfgAlt);
        }
        else if (cfgOrdnerNeu)
        {
            Directory.Delete(Path.GetDirectoryName(cfg), true);
        }
        else
        {
            File.Delete(cfg);
        }
        matrix1.Dispose();
        matrix2.Dispose();
        Directory.Delete(ordner, true);
    }

    [Fact]
    public void Relais_im_Bytemode_senden_die_Statusbytes_ihrer_Gruppe()
    {
        Oeffnen(matrix1.Link);

        // Relay 1 and relay 13 share the group frame 0x11. After relay 1 (low byte 0x01), relay 13
        // adds 0x10 in the high byte and keeps 0x01. Clicking relay 13 again sends 0x00/0x01, so
        // state builds up and clears per group.
        Klick("button_Relais1");
        Assert.Equal(Rahmen(0x11, 0x00, 0x01), matrix1.Lesen(5, 2000));
        Klick("button_Relais13");
        Assert.Equal(Rahmen(0x11, 0x10, 0x01), matrix1.Lesen(5, 2000));
        Klick("button_Relais40");
        Assert.Equal(Rahmen(0x14, 0x00, 0x80), matrix1.Lesen(5, 2000));
        Klick("button_Relais60");
        Assert.Equal(Rahmen(0x18, 0x08, 0x00), matrix1.Lesen(5, 2000));
        Klick("button_Relais13");
        Assert.Equal(Rahmen(0x11, 0x00, 0x01), matrix1.Lesen(5, 2000));
        Assert.Equal("0", Steuerelement<TextBox>("textBox_Gruppe1h").Text);
    }

    [Fact]
    public void Befehlsmode_wartet_auf_jedes_Echo_fuer_Relais_Gruppe_und_alle_aus()
    {
        Oeffnen(matrix1.Link);
        EchoStarten(matrix1);
        // Switching to command mode first sends a byte-mode frame with group 0xE0. The buffer is
        // cleared so that the following string comparison starts at the first command.
        Klick("radioButton_Bytemode_aus");
        Assert.Equal(Rahmen(0xE0, 0x00, 0x00), Empfangen(5));
        LeerenEmpfangen();

        Klick("button_Relais25");
        Klick("button_Relais25");
        Klick("button_Gruppe1");
        Klick("button_Relais_aus");

        // Two clicks on relay 25 give a set command and then a reset command. The group button and
        // the all-off button follow, and only the final command ends with CR without LF.
        string erwartet = "rs25\r\n" + "rr25\r\n" + "gsl1\r\n" + "rn\r";
        Assert.Equal(erwartet, Encoding.ASCII.GetString(Empfangen(erwartet.Length)));
    }

    [Fact]
    public void Gruppen_im_Bytemode_senden_den_Rahmen_ihres_Ausgangs()
    {
        Oeffnen(matrix1.Link);

        Klick("button_Relais49");
        Assert.Equal(Rahmen(0x18, 0x00, 0x01), matrix1.Lesen(5, 2000));
        // The group 7 button sets the whole low byte to 0xFF, while relay 49 had set only 0x01.
        // Group 8 adds 0x0F in the high byte of the same 0x18 frame, and a second click clears
        // only that high byte again.
        Klick("button_Gruppe7");
        Assert.Equal(Rahmen(0x18, 0x00, 0xFF), matrix1.Lesen(5, 2000));
        Klick("button_Gruppe8");
        Assert.Equal(Rahmen(0x18, 0x0F, 0xFF), matrix1.Lesen(5, 2000));
        Klick("button_Gruppe8");
        Assert.Equal(Rahmen(0x18, 0x00, 0xFF), matrix1.Lesen(5, 2000));
    }

    [Fact]
    public void Alle_Relais_aus_im_Bytemode_sendet_den_Nullrahmen()
    {
        Oeffnen(matrix1.Link);
        Klick("button_Relais17");
        Assert.Equal(Rahmen(0x12, 0x00, 0x01), matrix1.Lesen(5, 2000));

        Klick("button_Relais_aus");

        // All-off sends the frame with group 0x1F and zero data, and it resets the group text
        // boxes on the form to 0.
        Assert.Equal(Rahmen(0x1F, 0x00, 0x00), matrix1.Lesen(5, 2000));
        Assert.Equal("0", Steuerelement<TextBox>("textBox_Gruppe2l").Text);
    }

    [Fact]
    public void Moduswechsel_hin_und_zurueck_und_beim_Schliessen_zurueck_in_den_Bytemode()
    {
        Oeffnen(matrix1.Link);
        EchoStarten(matrix1);

        Klick("radioButton_Bytemode_aus");
        Assert.False(Konfiguration.Bytemode);
        Klick("radioButton_Bytemode_ein");
        Assert.True(Konfiguration.Bytemode);
        Klick("radioButton_Bytemode_aus");
        form.Close();

        // The expected order is: the 0xE0 frame when switching to command mode, "KB\r" when
        // switching back, the 0xE0 frame again, and "KB\r" when the form closes. That is four mode
        // changes, which gives four power-cycle messages, and byte mode is active again after
        // closing.
        byte[] modus = Rahmen(0xE0, 0x00, 0x00);
        byte[] erwartet = modus.Concat(Encoding.ASCII.GetBytes("KB\r")).Concat(modus).Concat(Encoding.ASCII.GetBytes("KB\r")).ToArray();
        Assert.Equal(erwartet, Empfangen(erwartet.Length));
        Assert.True(Konfiguration.Bytemode);
        Assert.Equal(4, meldungen.Count(m => m == "Modul 1 AUS- und wieder AN-schalten"));
    }

    [Fact]
    public void Modulwahl_schickt_die_Byte_Rahmen_an_den_Port_des_gewaehlten_Moduls()
    {
        // The extra lines give module 2 its own port and baud rate, so radioButton2 can switch the
        // form to the second pty.
        Oeffnen(matrix1.Link, "U P.2= " + matrix2.Link, "U B.2= 115200");

        Klick("radioButton2");
        Klick("button_Relais3");

        Assert.Equal(Rahmen(0x11, 0x00, 0x04), matrix2.Lesen(5, 2000));
        // An empty read after 300 ms shows that nothing went to matrix 1.
        Assert.Empty(matrix1.Lesen(1, 300));
    }

    [Fact]
    public void Modul_ohne_Port_in_System_cfg_oeffnet_keinen_Port()
    {
        Oeffnen(matrix1.Link);

        // System.cfg has no "U P.3=" line, so choosing module 3 neither opens the third port nor
        // shows a message box.
        Klick("radioButton3");

        Assert.False(Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen);
        Assert.Empty(meldungen);
    }

    [Fact]
    public void Connect_von_Hand_mit_Port_und_Baudrate_aus_den_Feldern()
    {
        Oeffnen(matrix1.Link);

        // The first Connect click disconnects the form: connected becomes false and the relay
        // buttons are disabled. The second click connects again using the port and baud rate typed
        // into the fields, and the form sends "n" on connecting.
        Klick("button_Connect");
        Assert.False(form.connected);
        Assert.False(Steuerelement<Button>("button_Relais1").Enabled);
        Steuerelement<TextBox>("textBox_COM_Port").Text = matrix2.Link;
        Steuerelement<TextBox>("textBox_COM_Baudrate").Text = "9600";
        Klick("button_Connect");

        Assert.True(form.connected);
        Assert.Equal("n", Encoding.ASCII.GetString(matrix2.Lesen(1, 2000)));
        Assert.Equal(9600, Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate);
    }

    [Fact]
    public void Falscher_Port_zeigt_die_eigene_Meldung_und_laesst_die_Relais_gesperrt()
    {
        // No pty link exists at this path, so opening the port fails while the form loads and
        // shows its own message.
        Oeffnen(Path.Combine(ordner, "COM9"));

        Assert.Contains(meldungen, m => m.StartsWith("Tritt auf, wenn die USB-Matrix nicht angeschlossen"));
        Assert.False(form.connected);
        Assert.False(Steuerelement<Button>("button_Relais1").Enabled);
    }

    [Fact]
    public void Connect_mit_leerer_Baudrate_oder_leerem_Port_meldet_den_Fehler()
    {
        Oeffnen(matrix1.Link);
        // Disconnect first, so that each later Connect click tries to connect using the fields.
        // Each empty field produces one message, which gives two in total.
        Klick("button_Connect");

        Steuerelement<TextBox>("textBox_COM_Baudrate").Text = "";
        Klick("button_Connect");
        Assert.False(form.connected);
        Steuerelement<TextBox>("textBox_COM_Baudrate").Text = "115200";
        Steuerelement<TextBox>("textBox_COM_Port").Text = "";
        Klick("button_Connect");

        Assert.False(form.connected);
        Assert.Equal(2, meldungen.Count);
    }

    [Fact]
    public void Moduswechsel_bei_getrennter_Matrix_bleibt_im_alten_Mode()
    {
        Oeffnen(matrix1.Link);
        EchoStarten(matrix1);

        // While the form is disconnected, the switch to command mode is refused and the radio
        // button goes back to byte mode. After reconnecting the switch works, and a later attempt
        // to go back while disconnected stays in command mode.
        Klick("button_Connect");
        Klick("radioButton_Bytemode_aus");
        Assert.True(Konfiguration.Bytemode);
        Assert.True(Steuerelement<RadioButton>("radioButton_Bytemode_ein").Checked);
        Klick("button_Connect");
        Klick("radioButton_Bytemode_aus");
        Klick("button_Connect");
        Klick("radioButton_Bytemode_ein");

        Assert.False(Konfiguration.Bytemode);
        Assert.True(Steuerelement<RadioButton>("radioButton_Bytemode_aus").Checked);
    }

    [Fact]
    public void Alle_aus_ohne_Echo_meldet_den_Fehler_und_laesst_die_Relais_an()
    {
        Oeffnen(matrix1.Link);
        EchoStarten(matrix1);
        Klick("radioButton_Bytemode_aus");
        Klick("button_Relais25");
        // The echo is stopped, so the all-off command gets no answer. The only reply, a single
        // "r", comes 5 seconds later. The form reports the failure in two messages, and relay 25
        // keeps its on colour.
        echoEnde = true;
        echo.Join();
        Thread spaet = new Thread(() => { Thread.Sleep(5000); matrix1.Schreiben(Encoding.ASCII.GetBytes("r")); });
        spaet.Start();

        Klick("button_Relais_aus");
        spaet.Join();
        // The echo is started again after the late write is done, so that the command-mode traffic
        // caused by closing the form in Dispose is answered.
        echoEnde = false;
        EchoStarten(matrix1);

        Assert.Equal(System.Drawing.Color.OrangeRed, Steuerelement<Button>("button_Relais25").BackColor);
        Assert.Equal(2, meldungen.Count);
    }

    [Fact]
    public void Relais1_im_Befehlsmode_endet_mit_CR_LF_wie_die_anderen_Relais()
    {
        Oeffnen(matrix1.Link);
        EchoStarten(matrix1);
        Klick("radioButton_Bytemode_aus");
        Assert.Equal(Rahmen(0xE0, 0x00, 0x00), Empfangen(5));
        LeerenEmpfangen();

        Klick("button_Relais1");
        Klick("button_Relais1");

        string erwartet = "rs1\r\n" + "rr1\r\n";
        Assert.Equal(erwartet, Encoding.ASCII.GetString(Empfangen(erwartet.Length)));
    }

    /// <summary>Writes System.cfg for matrix 1 on the given port and opens the form as the main menu does.</summary>
    private void Oeffnen(string port, params string[] weitereZeilen)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(cfg));
        // These lines configure matrix 1 only. Other modules are added through weitereZeilen in
        // the same "U P.n=" / "U B.n=" form.
        File.WriteAllLines(cfg, new[] { "HU", "^M 1", "U P.1= " + port, "U B.1= 115200" }.Concat(weitereZeilen));
        // The timer starts before the form is created because loading can already show a message
        // box. A Windows Forms timer ticks through the message loop that the modal box itself
        // runs, so the timer can close it.
        meldungenSchliessen = new System.Windows.Forms.Timer();
        meldungenSchliessen.Interval = 50;
        meldungenSchliessen.Tick += MeldungenSchliessen;
        meldungenSchliessen.Start();
        // The form is shown modeless. DoEvents then lets the load and connect steps run before the
        // test continues.
        form = new Form_Relaismodul(null);
        form.Show();
        Application.DoEvents();
    }

    private void MeldungenSchliessen(object sender, EventArgs e)
    {
        // The list is copied with ToArray because closing a form changes OpenForms while it is
        // being enumerated.
        foreach (Form offen in Application.OpenForms.Cast<Form>().ToArray())
        {
            // The message box is recognised by its class name, and its text is read from the
            // private msgbox_text field by reflection before the box is closed.
            if (offen.GetType().Name == "MessageBoxForm")
            {
                meldungen.Add((string)offen.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(offen));
                offen.Close();
            }
        }
    }

    /// <summary>The matrix's command mode: every byte received is echoed back and kept.</summary>
    private void EchoStarten(Pty pty)
    {
        echo = new Thread(() =>
        {
            while (!echoEnde)
            {
                // If nothing arrives, Lesen returns an empty array after 50 ms, so the loop checks
                // echoEnde at least that often.
                byte[] b = pty.Lesen(1, 50);
                if (b.Length > 0)
                {
                    // The test thread reads and clears empfangen at the same time, so every access
                    // takes this lock.
                    lock (empfangen)
                    {
                        empfangen.AddRange(b);
                    }
                    pty.Schreiben(b);
                }
            }
        });
        echo.Start();
    }

    private byte[] Empfangen(int anzahl)
    {
        // Polls for up to 40 × 50 ms, about 2 s. It returns whatever has arrived even if that is
        // shorter than anzahl, so a failed assertion shows the short result.
        for (int i = 0; i < 40; i++)
        {
            lock (empfangen)
            {
                if (empfangen.Count >= anzahl)
                {
                    break;
                }
            }
            Thread.Sleep(50);
        }
        lock (empfangen)
        {
            return empfangen.ToArray();
        }
    }

    private void LeerenEmpfangen()
    {
        lock (empfangen)
        {
            empfangen.Clear();
        }
    }

    private void Klick(string name)
    {
        // Find also searches nested containers. Indexing [0] throws if no control has this name.
        Control steuerelement = form.Controls.Find(name, true)[0];
        // Any control that is not a RadioButton is cast to Button, so only these two kinds can be
        // clicked.
        if (steuerelement is RadioButton)
        {
            ((RadioButton)steuerelement).PerformClick();
        }
        else
        {
            ((Button)steuerelement).PerformClick();
        }
        Application.DoEvents();
    }

    private T Steuerelement<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    private static byte[] Rahmen(byte gruppe, byte h, byte l)
    {
        // The byte-mode frame as the tests expect it: group, high byte and low byte between two
        // 0xFF bytes.
        return new byte[] { 0xFF, gruppe, h, l, 0xFF };
    }
}
