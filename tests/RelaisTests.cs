/*
 * Checks the byte frames Relais writes to USB switch matrix port 1, and how it reacts when a port
 * is closed. The constructor points the static serialPort_USB_Schaltmatrix_1 at the pty link, and
 * each test either opens the port or leaves it closed. Dispose closes the port again before the
 * pty and the temp folder are removed, because the port object is static and outlives each test
 * instance.
 */
using System;
using System.IO;
using System.IO.Ports;
using USB_Schaltmatrix_Bibliothek;
using Xunit;

/// <summary>
/// Relais frames on the matrix ports. A pty stands in for the matrix; the port is named by the
/// link's full path (Mono opens a port name as a file path). Needs LD_PRELOAD=libptyshim.so.
/// </summary>
public class RelaisTests : IDisposable
{
    private readonly string ordner = Programmstart.TempOrdner();
    private readonly Pty pty;

    public RelaisTests()
    {
        pty = new Pty(ordner, "COM3");
        // SerialPort does not accept a new PortName while it is open, and an earlier test may have
        // left it open, so it is closed first.
        Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
        Konfiguration.serialPort_USB_Schaltmatrix_1.PortName = pty.Link;
        Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate = 115200;
    }

    public void Dispose()
    {
        Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
        pty.Dispose();
        Directory.Delete(ordner, true);
    }

    [Fact]
    public void Karte_ansteuern_sendet_den_5_Byte_Rahmen()
    {
        Konfiguration.serialPort_USB_Schaltmatrix_1.Open();

        Relais.Karte_ansteuern(0, 2, 0xA5, 0x3C);

        // With first argument 0 the frame goes to matrix port 1. The two data arguments appear
        // unchanged between the 0xFF delimiters.
        Assert.Equal(new byte[] { 0xFF, 0x12, 0xA5, 0x3C, 0xFF }, pty.Lesen(5, 2000));
    }

    [Fact]
    public void Karte_ansteuern_bei_geschlossenem_Port_hinterlegt_die_Meldung()
    {
        Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
        // Clearing slot 1 first means the assertion can only pass if Karte_ansteuern stored a
        // message there for the closed second port.
        Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[1] = null;

        Relais.Karte_ansteuern(1, 1, 0, 1);

        Assert.False(string.IsNullOrEmpty(Fehlermeldung.arr_err_USB_Schaltmatrix_SerialPort[1]));
    }

    [Fact]
    public void Nullsetzen_oeffnet_den_geschlossenen_Port_sendet_den_Rahmen_und_loescht_den_Zustand()
    {
        Relais.HighGruppe1 = 7;
        Relais.LowGruppe4 = 3;
        Relais.StatusNeu2[5] = true;
        Relais.StatusSollKarteNr[1] = 4;

        Relais.nullsetzen(0);

        Assert.Equal(new byte[] { 0xFF, 0x1F, 0x00, 0x00, 0xFF }, pty.Lesen(5, 2000));
        // The port is closed here, although nullsetzen had to open it to send the frame, so
        // nullsetzen leaves the port closed again afterwards.
        Assert.False(Konfiguration.serialPort_USB_Schaltmatrix_1.IsOpen);
        Assert.Equal(0, Relais.HighGruppe1);
        Assert.Equal(0, Relais.LowGruppe4);
        Assert.False(Relais.StatusNeu2[5]);
        Assert.Equal(0, Relais.StatusSollKarteNr[1]);
    }
}
