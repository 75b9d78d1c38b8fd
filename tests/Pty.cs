using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Test helper: a pseudo-terminal whose slave side is linked as &lt;ordner&gt;/&lt;name&gt; (e.g. ./COM3),
/// so a SerialPort named "COM3" opens it under Mono (Mono opens the port name as a file path,
/// relative to the working folder). The test reads and writes the master side.
/// SerialPort.Open on a pty needs LD_PRELOAD=stubs/ptyshim/libptyshim.so.
/// The helper keeps its own slave handle open (raw mode), so the pty survives the port's Open/Close
/// and no byte written by the port is lost when the port closes.
/// </summary>
public sealed class Pty : IDisposable
{
    private const int O_RDWR = 2;
    private const int O_NOCTTY = 0x100;
    private const short POLLIN = 1;
    private const int TCSANOW = 0;

    [StructLayout(LayoutKind.Sequential)]
    private struct pollfd
    {
        public int fd;
        public short events;
        public short revents;
    }

    [DllImport("libc", SetLastError = true)]
    private static extern int posix_openpt(int flags);

    [DllImport("libc", SetLastError = true)]
    private static extern int grantpt(int fd);

    [DllImport("libc", SetLastError = true)]
    private static extern int unlockpt(int fd);

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr ptsname(int fd);

    [DllImport("libc", SetLastError = true)]
    private static extern int open(string pfad, int flags);

    [DllImport("libc", SetLastError = true)]
    private static extern int close(int fd);

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr read(int fd, byte[] puffer, IntPtr anzahl);

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr write(int fd, byte[] puffer, IntPtr anzahl);

    [DllImport("libc", SetLastError = true)]
    private static extern int poll(pollfd[] fds, uint nfds, int timeout);

    [DllImport("libc", SetLastError = true)]
    private static extern int tcgetattr(int fd, byte[] termios);

    [DllImport("libc", SetLastError = true)]
    private static extern int tcsetattr(int fd, int optional_actions, byte[] termios);

    [DllImport("libc")]
    private static extern void cfmakeraw(byte[] termios);

    [DllImport("libc", SetLastError = true)]
    private static extern int symlink(string ziel, string link);

    [DllImport("libc")]
    private static extern int unlink(string pfad);

    private int master = -1;
    private int slave = -1;

    /// <summary>Slave device, e.g. /dev/pts/5.</summary>
    public string Slave { get; private set; }

    /// <summary>Full path of the link, e.g. /tmp/x/COM3.</summary>
    public string Link { get; private set; }

    public Pty(string ordner, string name)
    {
        master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
        {
            Fehler("posix_openpt/grantpt/unlockpt");
        }
        Slave = Marshal.PtrToStringAnsi(ptsname(master));
        slave = open(Slave, O_RDWR | O_NOCTTY);
        if (slave < 0)
        {
            Fehler("open " + Slave);
        }
        // raw: no echo, no line editing, no CR/LF changes, so bytes pass unchanged both ways
        byte[] termios = new byte[256];
        if (tcgetattr(slave, termios) != 0)
        {
            Fehler("tcgetattr");
        }
        cfmakeraw(termios);
        if (tcsetattr(slave, TCSANOW, termios) != 0)
        {
            Fehler("tcsetattr");
        }
        Link = Path.Combine(Path.GetFullPath(ordner), name);
        unlink(Link);
        if (symlink(Slave, Link) != 0)
        {
            Fehler("symlink " + Link);
        }
    }

    /// <summary>
    /// Reads from the master until anzahl bytes arrived or timeoutMs passed; returns what arrived
    /// (possibly fewer bytes, possibly none).
    /// </summary>
    public byte[] Lesen(int anzahl, int timeoutMs)
    {
        List<byte> daten = new List<byte>();
        Stopwatch uhr = Stopwatch.StartNew();
        byte[] puffer = new byte[4096];
        while (daten.Count < anzahl)
        {
            int rest = timeoutMs - (int)uhr.ElapsedMilliseconds;
            if (rest <= 0)
            {
                break;
            }
            pollfd[] fds = new pollfd[] { new pollfd { fd = master, events = POLLIN } };
            int p = poll(fds, 1, rest);
            if (p < 0 && Marshal.GetLastWin32Error() == 4)
            {
                continue;
            }
            if (p <= 0 || (fds[0].revents & POLLIN) == 0)
            {
                break;
            }
            int n = (int)read(master, puffer, (IntPtr)Math.Min(puffer.Length, anzahl - daten.Count));
            if (n <= 0)
            {
                break;
            }
            for (int i = 0; i < n; i++)
            {
                daten.Add(puffer[i]);
            }
        }
        return daten.ToArray();
    }

    /// <summary>Reads until a line feed arrives or timeoutMs passed; returns the text without CR/LF.</summary>
    public string LesenZeile(int timeoutMs)
    {
        StringBuilder zeile = new StringBuilder();
        Stopwatch uhr = Stopwatch.StartNew();
        while (true)
        {
            byte[] b = Lesen(1, Math.Max(0, timeoutMs - (int)uhr.ElapsedMilliseconds));
            if (b.Length == 0 || b[0] == (byte)'\n')
            {
                break;
            }
            if (b[0] != (byte)'\r')
            {
                zeile.Append((char)b[0]);
            }
        }
        return zeile.ToString();
    }

    /// <summary>Writes bytes to the master: the port reads them.</summary>
    public void Schreiben(byte[] daten)
    {
        int geschrieben = 0;
        while (geschrieben < daten.Length)
        {
            byte[] rest = new byte[daten.Length - geschrieben];
            Array.Copy(daten, geschrieben, rest, 0, rest.Length);
            int n = (int)write(master, rest, (IntPtr)rest.Length);
            if (n <= 0)
            {
                Fehler("write");
            }
            geschrieben += n;
        }
    }

    public void Schreiben(string text)
    {
        Schreiben(Encoding.ASCII.GetBytes(text));
    }

    public void Dispose()
    {
        if (Link != null)
        {
            unlink(Link);
            Link = null;
        }
        if (slave >= 0)
        {
            close(slave);
            slave = -1;
        }
        if (master >= 0)
        {
            close(master);
            master = -1;
        }
    }

    private static void Fehler(string was)
    {
        throw new IOException("Pty: " + was + " fehlgeschlagen, errno " + Marshal.GetLastWin32Error());
    }
}
