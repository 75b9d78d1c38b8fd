/*
 * Runs the program once per test with a fresh registry folder, which is passed to
 * Programmstart.Starten both as a plain argument and as the value of MONO_REGISTRY_PATH, and then
 * checks the returned code for each argument case. xUnit builds a new class instance for each
 * test, so no two tests share a folder. Dispose removes the folder and everything under it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

/// <summary>
/// ChangeIOLSSecurity, started as "mono ChangeIOLSSecurity.exe [arg]" with its own registry
/// folder (MONO_REGISTRY_PATH).
/// </summary>
public class ChangeIOLSSecurityTests : IDisposable
{
    private const string Exe = "ChangeIOLSSecurity.exe";

    private readonly string registry = Programmstart.TempOrdner();

    public void Dispose()
    {
        Directory.Delete(registry, true);
    }

    private int Starten(string argumente)
    {
        return Programmstart.Starten(Exe, argumente, registry, new Dictionary<string, string> { { "MONO_REGISTRY_PATH", registry } });
    }

    [Fact]
    public void Restriktionsmodus_R_endet_mit_minus1()
    {
        Assert.Equal(-1, Starten("/R"));
    }

    [Fact]
    public void Anderes_Argument_endet_mit_minus2()
    {
        Assert.Equal(-2, Starten("/X"));
    }

    [Fact]
    public void Ohne_Argument_und_ohne_Registryschluessel_endet_mit_minus2()
    {
        Assert.Equal(-2, Starten(""));
        // Checks that the run without an argument created no folder for the key it looks up.
        Assert.False(Directory.Exists(Programmstart.RegistryOrdner(registry, @"SOFTWARE\Agilent\IO Libraries\CurrentVersion")));
    }

    [Fact]
    public void Mit_Registryschluessel_wirft_Mono_bei_den_Zugriffsrechten_und_das_Programm_endet_mit_minus2()
    {
        // Under Mono GetAccessControl throws PlatformNotSupportedException; the program's catch
        // turns it into -2.
        Programmstart.RegistrySchluessel(registry, @"SOFTWARE\Agilent\IO Libraries\CurrentVersion", "Version", "1");

        Assert.Equal(-2, Starten(""));
    }
}
