/*
 * Checks the start arguments in two ways. Most tests call the assembly's entry point inside the
 * test process, with a WinForms timer that logs every open form and closes the newest one. The
 * invalid-argument test starts the executable as its own mono process and uses xdotool to find its
 * error window and press Return. The arguments land in static fields of Program and
 * Form_Messmodul.Messen, so tests set Runmode and DEBUGMODE back after use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using USB_Schaltmatrix;
using Xunit;

/// <summary>
/// Start arguments (Program.cs) and the main menu opening the module Program.Startmodul names.
/// </summary>
public class ProgrammTests
{
    // Runs Program.Main in this process; a timer records every open form and closes the newest,
    // so the main menu and the module it opens end by themselves.
    static List<string> Starten(params string[] argumente)
    {
        // Startmodul is static; resetting it keeps a module chosen in an earlier call from opening
        // again.
        Program.Startmodul = 0;
        List<string> geöffnet = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 500;
        timer.Tick += delegate
        {
            Form[] formen = Application.OpenForms.Cast<Form>().ToArray();
            // A name is added once, on the first tick it is seen, so the list holds the forms in
            // the order they opened.
            geöffnet.AddRange(formen.Select(f => f.GetType().Name).Where(n => !geöffnet.Contains(n)));
            // The last entry of OpenForms is the newest form, so the module closes before the main
            // menu.
            if (formen.Length > 0) formen[formen.Length - 1].Close();
        };
        timer.Start();
        // Main runs its message loop on the test thread, the same thread the timer ticks on.
        typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { argumente });
        timer.Dispose();
        return geöffnet;
    }

    [Fact]
    public void Startwerte_werden_gelesen_und_das_letzte_Modul_gilt()
    {
        // EINSCH and PRFEDIT both choose a module. The later one, PRFEDIT, wins: Startmodul
        // becomes 2 and Form_Editor opens.
        List<string> formen = Starten("PRF:BEISPIEL.PRF", "PRK:Test.PRK", "PAR:AB", "NUM:P-0042", "EINSCH", "PRFEDIT");

        Assert.Equal("BEISPIEL.PRF", Form_Messmodul.Messen.PRF_ohnePfad);
        Assert.Equal("Test.PRK", Form_Messmodul.Messen.ProtokollDateiname);
        Assert.True(Form_Messmodul.Messen.Protokoll);
        Assert.Equal("AB", Form_Messmodul.Messen.PRF_Startparameter);
        Assert.True(Form_Messmodul.Messen.Nummerierung);
        Assert.Equal("P-0042", Form_Messmodul.Messen.Prüfnummer);
        Assert.Equal(2, Program.Runmode);
        Assert.Equal(2, Program.Startmodul);
        Assert.Equal(new[] { "Form_Hauptmenü", "Form_Editor" }, formen);
        Program.Runmode = 0;
    }

    [Fact]
    public void Hauptmenü_öffnet_das_Startmodul()
    {
        Assert.Equal(new[] { "Form_Hauptmenü", "Form_Configmodul" }, Starten("CFGMOD"));
        // DEB opens no module, only the menu, but it sets DEBUGMODE, which the next line resets.
        Assert.Equal(new[] { "Form_Hauptmenü" }, Starten("DEB"));
        Program.DEBUGMODE = false;
    }

    [Fact]
    public void Ungültiger_Parameter_zeigt_Fehler_und_beendet()
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "USB_Schaltmatrix.exe") + "\" RUNSGL");
        info.UseShellExecute = false;
        using (Process prozess = Process.Start(info))
        {
            string fenster = "";
            // Polls every 500 ms, at most 60 times (about 30 seconds), until a window named
            // Parameter-Fehler shows up.
            for (int i = 0; i < 60 && fenster == ""; i++)
            {
                Thread.Sleep(500);
                fenster = Xdotool("search --name Parameter-Fehler").Trim();
            }
            Assert.NotEqual("", fenster);
            // The main menu must not have opened. The search text stops before the umlaut in its
            // title.
            Assert.Equal("", Xdotool("search --name Hauptmen").Trim());
            // xdotool prints one window id per line; Return goes to the first.
            Xdotool("key --window " + fenster.Split('\n')[0] + " Return");
            Assert.True(prozess.WaitForExit(20000));
            Assert.Equal(0, prozess.ExitCode);
        }
    }

    static string Xdotool(string argumente)
    {
        ProcessStartInfo info = new ProcessStartInfo("xdotool", argumente);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (Process p = Process.Start(info))
        {
            // All output is read before waiting, so a full pipe cannot block the child while the
            // test waits for it.
            string ausgabe = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return ausgabe;
        }
    }
}
