using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Test helper for the programs 001-003: starts "mono &lt;exe&gt;" from the test output folder in a
/// working folder with the given environment, as a user starts them, and returns the exit code
/// as the program returned it (Mono hands -2 to the shell as 254).
/// </summary>
internal static class Programmstart
{
    public static int Starten(string exe, string argumente, string arbeitsordner, IDictionary<string, string> umgebung)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + argumente);
        info.WorkingDirectory = arbeitsordner;
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        // the program must not see the test's own folders
        info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        foreach (KeyValuePair<string, string> eintrag in umgebung)
        {
            info.EnvironmentVariables[eintrag.Key] = eintrag.Value;
        }
        using (Process prozess = Process.Start(info))
        {
            prozess.StandardOutput.ReadToEnd();
            prozess.StandardError.ReadToEnd();
            prozess.WaitForExit();
            return unchecked((sbyte)prozess.ExitCode);
        }
    }

    /// <summary>A new empty folder under /tmp.</summary>
    public static string TempOrdner()
    {
        string ordner = Path.Combine(Path.GetTempPath(), "usbsm_" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(ordner);
        return ordner;
    }

    /// <summary>
    /// Mono keeps Registry.LocalMachine under MONO_REGISTRY_PATH as one folder per key (names in
    /// lower case) with the values in values.xml. Creates the key with one string value.
    /// </summary>
    public static void RegistrySchluessel(string registry, string schluessel, string name, string wert)
    {
        string ordner = RegistryOrdner(registry, schluessel);
        Directory.CreateDirectory(ordner);
        if (name != null)
        {
            File.WriteAllText(Path.Combine(ordner, "values.xml"), "<values>\n<value name=\"" + System.Security.SecurityElement.Escape(name) + "\"\ntype=\"string\">" + System.Security.SecurityElement.Escape(wert) + "</value>\n</values>\n");
        }
    }

    public static string RegistryOrdner(string registry, string schluessel)
    {
        return Path.Combine(registry, "LocalMachine", schluessel.ToLowerInvariant().Replace('\\', '/'));
    }
}
