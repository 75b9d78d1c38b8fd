/*
 * Runs RestoreIOLibConfig as a child process with its own registry folder and home. It then checks
 * what the program did to the interface folder, the common etc folder and the registry. The
 * constructor prepares an empty intfcfg folder and writes the BaseDir value, which points the
 * program at that folder. The first test builds a complete backup and expects it to be copied
 * back, registry values from ioRegInfo.xml to be written, and the backup to be deleted. The second
 * test expects that a run without a backup changes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

/// <summary>
/// RestoreIOLibConfig, started as "mono RestoreIOLibConfig.exe" with its own registry folder
/// (MONO_REGISTRY_PATH) and its own home: Mono's ApplicationData is $HOME/.config (or
/// $XDG_CONFIG_HOME), so the backup is $HOME/.config/agtIOInfo. Mono's CommonApplicationData is
/// always /usr/share, so the common etc folder is /usr/share/Agilent/Agilent IO Libraries/VXI/etc;
/// the test creates what it needs there and removes it again.
/// </summary>
public class RestoreIOLibConfigTests : IDisposable
{
    private const string Exe = "RestoreIOLibConfig.exe";
    /// <summary>
    /// The key that holds BaseDir, followed by the two interface keys whose SiclName values the
    /// restore writes.
    /// </summary>
    private const string Suite = @"SOFTWARE\Agilent\IO Libraries Suite\CurrentVersion";
    private const string Gpib0 = @"SOFTWARE\Agilent\IO Libraries\CurrentVersion\Interfaces\GPIB0";
    private const string Usb0 = @"SOFTWARE\Agilent\IO Libraries\CurrentVersion\Interfaces\USB0";

    private readonly string ordner = Programmstart.TempOrdner();
    private readonly string registry;
    private readonly string basis;
    private readonly string home;

    public RestoreIOLibConfigTests()
    {
        registry = Path.Combine(ordner, "registry");
        basis = Path.Combine(ordner, "IO Libraries Suite");
        home = Path.Combine(ordner, "home");
        Directory.CreateDirectory(Path.Combine(basis, "intfcfg"));
        Directory.CreateDirectory(Path.Combine(home, ".config"));
        // The restored .cfg files land under this BaseDir in intfcfg, as the first test's
        // assertions show.
        Programmstart.RegistrySchluessel(registry, Suite, "BaseDir", basis);
    }

    public void Dispose()
    {
        Directory.Delete(ordner, true);
    }

    private int Starten()
    {
        // The program's exit code is returned. Both tests expect 0.
        return Programmstart.Starten(Exe, "", ordner, new Dictionary<string, string> { { "MONO_REGISTRY_PATH", registry }, { "HOME", home } });
    }

    private static string Registrywert(string registry, string schluessel, string name)
    {
        // Each key is a folder under the registry folder with a values.xml file. The method
        // returns null if the key folder or the named value is missing.
        string datei = Path.Combine(Programmstart.RegistryOrdner(registry, schluessel), "values.xml");
        if (!File.Exists(datei))
        {
            return null;
        }
        XmlDocument dokument = new XmlDocument();
        dokument.Load(datei);
        XmlNode wert = dokument.SelectSingleNode("/values/value[@name='" + name + "']");
        return wert == null ? null : wert.InnerText;
    }

    [Fact]
    public void Stellt_die_Sicherung_wieder_her_und_loescht_sie()
    {
        string sicherung = Path.Combine(home, ".config", "agtIOInfo");
        Directory.CreateDirectory(Path.Combine(sicherung, "intfcfg"));
        // The SiclName assertions below depend on the contents of this test data file.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", "RestoreIOLibConfig", "ioRegInfo.xml"), Path.Combine(sicherung, "ioRegInfo.xml"));
        File.WriteAllText(Path.Combine(sicherung, "intfcfg", "gpib0.cfg"), "gesichert gpib0");
        File.WriteAllText(Path.Combine(sicherung, "intfcfg", "usb0.cfg"), "gesichert usb0");
        // Starts as "alt", so the assertion below can only pass if the backup copy overwrote it.
        File.WriteAllText(Path.Combine(basis, "intfcfg", "gpib0.cfg"), "alt");
        // two etc subfolders: one is new, one is already in the common etc folder
        string neu = "neu_" + Path.GetFileName(ordner);
        string vorhanden = "vorhanden_" + Path.GetFileName(ordner);
        Directory.CreateDirectory(Path.Combine(sicherung, "etc", neu));
        File.WriteAllText(Path.Combine(sicherung, "etc", neu, "neu.txt"), "neu");
        Directory.CreateDirectory(Path.Combine(sicherung, "etc", vorhanden));
        File.WriteAllText(Path.Combine(sicherung, "etc", vorhanden, "gesichert.txt"), "gesichert");

        string gemeinsam = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        string agilent = Path.Combine(gemeinsam, "Agilent");
        string etc = Path.Combine(agilent, "Agilent IO Libraries", "VXI", "etc");
        // Records whether the Agilent folder already existed, so that the finally block removes
        // only what this test created.
        bool agilentWarDa = Directory.Exists(agilent);
        // Created before the run, so the program finds this subfolder already in place.
        Directory.CreateDirectory(Path.Combine(etc, vorhanden));
        try
        {
            Assert.Equal(0, Starten());

            Assert.Equal("gesichert gpib0", File.ReadAllText(Path.Combine(basis, "intfcfg", "gpib0.cfg")));
            Assert.Equal("gesichert usb0", File.ReadAllText(Path.Combine(basis, "intfcfg", "usb0.cfg")));
            Assert.Equal("neu", File.ReadAllText(Path.Combine(etc, neu, "neu.txt")));
            // The backup's file was not copied into the folder that already existed. Only the new
            // subfolder was restored.
            Assert.False(File.Exists(Path.Combine(etc, vorhanden, "gesichert.txt")));
            Assert.Equal("gpib0", Registrywert(registry, Gpib0, "SiclName"));
            Assert.Equal("usb0", Registrywert(registry, Usb0, "SiclName"));
            Assert.False(Directory.Exists(sicherung));
        }
        finally
        {
            // If Agilent existed beforehand, only the test's subfolders are removed; otherwise the
            // whole Agilent tree is removed.
            if (agilentWarDa)
            {
                Directory.Delete(Path.Combine(etc, vorhanden), true);
                if (Directory.Exists(Path.Combine(etc, neu)))
                {
                    Directory.Delete(Path.Combine(etc, neu), true);
                }
            }
            else
            {
                Directory.Delete(agilent, true);
            }
        }
    }

    [Fact]
    public void Ohne_Sicherung_bleibt_alles_wie_es_war()
    {
        File.WriteAllText(Path.Combine(basis, "intfcfg", "gpib0.cfg"), "alt");

        Assert.Equal(0, Starten());

        // The interface folder still holds only the one file, and no IO Libraries key was created.
        Assert.Equal(new[] { Path.Combine(basis, "intfcfg", "gpib0.cfg") }, Directory.GetFiles(Path.Combine(basis, "intfcfg")));
        Assert.Equal("alt", File.ReadAllText(Path.Combine(basis, "intfcfg", "gpib0.cfg")));
        Assert.False(Directory.Exists(Programmstart.RegistryOrdner(registry, @"SOFTWARE\Agilent\IO Libraries")));
    }
}
