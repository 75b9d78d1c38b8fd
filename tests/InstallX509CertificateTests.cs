/*
 * Runs the certificate installer as its own mono process through Programmstart and checks its exit
 * code in three cases: 0 when a readable certificate file lies in the working folder (the
 * certificate must then be in the machine-wide TrustedPublisher store), -2 when there is no file,
 * and -1 when the file is not a certificate. Each test instance gets a fresh temporary folder,
 * which Dispose deletes. The success test first notes what already existed in the store, so its
 * cleanup removes only what the run added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;

/// <summary>
/// InstallX509Certificate, started as "mono InstallX509Certificate.exe" in a working folder.
/// Mono keeps the LocalMachine stores under /usr/share/.mono/certs (CommonApplicationData is fixed,
/// no environment variable moves it), so the test removes the certificate again afterwards.
/// </summary>
public class InstallX509CertificateTests : IDisposable
{
    private const string Exe = "InstallX509Certificate.exe";

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder and Dispose
    /// removes only that one.
    /// </summary>
    private readonly string ordner = Programmstart.TempOrdner();

    public void Dispose()
    {
        Directory.Delete(ordner, true);
    }

    /// <summary>
    /// No arguments and no extra environment. The sbyte cast in Programmstart gives a negative code
    /// back with its sign.
    /// </summary>
    private int Starten()
    {
        return Programmstart.Starten(Exe, "", ordner, new Dictionary<string, string>());
    }

    private static bool ImSpeicher(string fingerabdruck)
    {
        X509Store speicher = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);
        speicher.Open(OpenFlags.ReadOnly);
        try
        {
            // validOnly is false, so the certificate counts whether or not its chain validates.
            return speicher.Certificates.Find(X509FindType.FindByThumbprint, fingerabdruck, false).Count > 0;
        }
        finally
        {
            speicher.Close();
        }
    }

    [Fact]
    public void Zertifikat_landet_im_Speicher_TrustedPublisher_des_Rechners()
    {
        // The installer reads the certificate under this fixed name from its working folder. The
        // missing-file test gets -2 because no file has this name.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", "Zertifikat", "Testzertifikat.cer"), Path.Combine(ordner, "AgilentCredentials.cer"));
        X509Certificate2 zertifikat = new X509Certificate2(Path.Combine(ordner, "AgilentCredentials.cer"));
        string speicherOrdner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ".mono", "certs", "TrustedPublisher");
        bool ordnerWarDa = Directory.Exists(speicherOrdner);
        // Both checks run before the installer, so the finally block can leave alone a certificate
        // or folder that was already there.
        bool warDa = ImSpeicher(zertifikat.Thumbprint);
        try
        {
            Assert.Equal(0, Starten());

            Assert.True(ImSpeicher(zertifikat.Thumbprint));
        }
        finally
        {
            if (!warDa)
            {
                X509Store speicher = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);
                speicher.Open(OpenFlags.ReadWrite);
                speicher.Remove(zertifikat);
                speicher.Close();
            }
            // The store folder is removed only if this run created it and it is still empty.
            if (!ordnerWarDa && Directory.Exists(speicherOrdner) && Directory.GetFileSystemEntries(speicherOrdner).Length == 0)
            {
                Directory.Delete(speicherOrdner);
            }
        }
    }

    [Fact]
    public void Fehlende_Datei_endet_mit_minus2()
    {
        Assert.Equal(-2, Starten());
    }

    [Fact]
    public void Nicht_lesbares_Zertifikat_endet_mit_minus1()
    {
        // The file exists, so the run gets past the missing-file case and fails when it loads the
        // content.
        File.WriteAllText(Path.Combine(ordner, "AgilentCredentials.cer"), "kein Zertifikat");

        Assert.Equal(-1, Starten());
    }
}
