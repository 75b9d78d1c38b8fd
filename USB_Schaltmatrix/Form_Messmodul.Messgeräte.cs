/*
 * Drives the form's measuring instruments through VISA formatted I/O: four serial sessions and
 * four USB sessions, picked by a zero-based number Nr. InitRS232gerät sends the shared initString
 * to serial device Nr and shapes it by the device-type letter from Konfiguration: an optional
 * reset prefix, the line terminator and an optional reply read. Messung_USB_Gerät sends the
 * command stored in messString[Nr] to USB device Nr, parses the ASCII reply as a double, scales it
 * by Messen.Messfaktor and stores it in Messen.Messwert. Both methods write trace lines to a debug
 * window only when Program.DEBUGMODE is set.
 */
using System;
using System.Windows.Forms;
using Ivi.Visa.Interop;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    public partial class Form_Messmodul : Form
    {
        /// <summary>
        /// USB sessions are matched to Nr by position: Nr 0 uses USBInstrument1 and Nr 3 uses
        /// USBInstrument4. Messung_USB_Gerät skips a device whose IO is null.
        /// </summary>
        private FormattedIO488 USBInstrument1_VisaFormattedIO488;
        private FormattedIO488 USBInstrument2_VisaFormattedIO488;
        private FormattedIO488 USBInstrument3_VisaFormattedIO488;
        private FormattedIO488 USBInstrument4_VisaFormattedIO488;
        /// <summary>
        /// Serial sessions use the same mapping, Nr 0 to ASRLInstrument1 through Nr 3 to
        /// ASRLInstrument4, and only InitRS232gerät uses them.
        /// </summary>
        private FormattedIO488 ASRLInstrument1_VisaFormattedIO488;
        private FormattedIO488 ASRLInstrument2_VisaFormattedIO488;
        private FormattedIO488 ASRLInstrument3_VisaFormattedIO488;
        private FormattedIO488 ASRLInstrument4_VisaFormattedIO488;

        /// <summary>
        /// Holds the command for InitRS232gerät, which reads it but never fills it from
        /// configuration, so it must be set before the call. The G and L branches reassign it with
        /// the reset prefix, so afterwards it no longer holds the bare command.
        /// </summary>
        string initString;
        /// <summary>
        /// Debug window owned by this form instance; it receives trace lines only in debug mode.
        /// </summary>
        Form_Debugausgaben Debug_Form_Messmodul = new Form_Debugausgaben();
        /// <summary>
        /// One measurement command per USB device, indexed by Nr. The exact value "READ?" selects
        /// the path that calls wait.s1() between writing and reading.
        /// </summary>
        string[] messString = new string[4];

        /// <summary>
        /// Nr is zero-based; a value outside 0 to 3 matches no switch case, so nothing is sent. The
        /// type letter is accepted in upper or lower case, and a letter other than G, L, S, T or U
        /// also sends nothing. A reply is read only in the S branch, and in the U branch when the
        /// command is a query.
        /// </summary>
        protected internal void InitRS232gerät(int Nr)
        {
            if (Program.DEBUGMODE)
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n INIT RS232-Gerät Nr. " + Nr);

            if (Konfiguration.RS232_Messgerätetyp_[Nr] == 'G' || Konfiguration.RS232_Messgerätetyp_[Nr] == 'g')
            {
                // Example: initString "VDC" becomes "*RST; VDC\r\n", a reset followed by the
                // command and ended by CR LF. After each write the status helper gets the
                // one-based device number, so Nr 0 passes 1.
                initString = "*RST; " + initString + "\r\n";
                switch (Nr)
                {
                    case 0: ASRLInstrument1_VisaFormattedIO488.IO.WriteString(initString); Fluke45_Befehl_OK(1); break;
                    case 1: ASRLInstrument2_VisaFormattedIO488.IO.WriteString(initString); Fluke45_Befehl_OK(2); break;
                    case 2: ASRLInstrument3_VisaFormattedIO488.IO.WriteString(initString); Fluke45_Befehl_OK(3); break;
                    case 3: ASRLInstrument4_VisaFormattedIO488.IO.WriteString(initString); Fluke45_Befehl_OK(4); break;
                }
            }

            else if (Konfiguration.RS232_Messgerätetyp_[Nr] == 'L' || Konfiguration.RS232_Messgerätetyp_[Nr] == 'l')
            {
                // Uses the same reset prefix as the G branch but appends no terminator, e.g. "VDC"
                // becomes "*RST; VDC", and no status helper is called.
                initString = "*RST; " + initString;
                switch (Nr)
                {
                    case 0: ASRLInstrument1_VisaFormattedIO488.IO.WriteString(initString); break;
                    case 1: ASRLInstrument2_VisaFormattedIO488.IO.WriteString(initString); break;
                    case 2: ASRLInstrument3_VisaFormattedIO488.IO.WriteString(initString); break;
                    case 3: ASRLInstrument4_VisaFormattedIO488.IO.WriteString(initString); break;
                }
            }

            else if (Konfiguration.RS232_Messgerätetyp_[Nr] == 'S' || Konfiguration.RS232_Messgerätetyp_[Nr] == 's')
            {
                switch (Nr)
                {
                    // The command ends with CR only. The device reply is read straight after the
                    // write; a reply containing "!" is reported in a message box, and any other
                    // reply is discarded.
                    case 0: ASRLInstrument1_VisaFormattedIO488.IO.WriteString(initString + '\r'); if (ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!")) MessageBox.Show("HM7044 Fehler"); break;
                    case 1: ASRLInstrument2_VisaFormattedIO488.IO.WriteString(initString + '\r'); if (ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!")) MessageBox.Show("HM7044 Fehler"); break;
                    case 2: ASRLInstrument3_VisaFormattedIO488.IO.WriteString(initString + '\r'); if (ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!")) MessageBox.Show("HM7044 Fehler"); break;
                    case 3: ASRLInstrument4_VisaFormattedIO488.IO.WriteString(initString + '\r'); if (ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!")) MessageBox.Show("HM7044 Fehler"); break;
                }
            }

            else if (Konfiguration.RS232_Messgerätetyp_[Nr] == 'T' || Konfiguration.RS232_Messgerätetyp_[Nr] == 't')
            {
                switch (Nr)
                {
                    // Ends the command with CR like the S branch, but reads no reply.
                    case 0: ASRLInstrument1_VisaFormattedIO488.IO.WriteString(initString + '\r'); break;
                    case 1: ASRLInstrument2_VisaFormattedIO488.IO.WriteString(initString + '\r'); break;
                    case 2: ASRLInstrument3_VisaFormattedIO488.IO.WriteString(initString + '\r'); break;
                    case 3: ASRLInstrument4_VisaFormattedIO488.IO.WriteString(initString + '\r'); break;
                }
            }

            else if (Konfiguration.RS232_Messgerätetyp_[Nr] == 'U' || Konfiguration.RS232_Messgerätetyp_[Nr] == 'u')
            {
                switch (Nr)
                {
                    // Ends the command with LF. When the command contains "?", it is a query, so
                    // its reply is read and thrown away rather than left pending on the session.
                    case 0: ASRLInstrument1_VisaFormattedIO488.IO.WriteString(initString + '\n'); if (initString.Contains("?")) ASRLInstrument1_VisaFormattedIO488.ReadString(); break;
                    case 1: ASRLInstrument2_VisaFormattedIO488.IO.WriteString(initString + '\n'); if (initString.Contains("?")) ASRLInstrument2_VisaFormattedIO488.ReadString(); break;
                    case 2: ASRLInstrument3_VisaFormattedIO488.IO.WriteString(initString + '\n'); if (initString.Contains("?")) ASRLInstrument3_VisaFormattedIO488.ReadString(); break;
                    case 3: ASRLInstrument4_VisaFormattedIO488.IO.WriteString(initString + '\n'); if (initString.Contains("?")) ASRLInstrument4_VisaFormattedIO488.ReadString(); break;
                }
            }

            // Shows initString after any reset prefix was added. Only in the G branch does it also
            // contain the terminator; the others append theirs just for the write.
            if (Program.DEBUGMODE)
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("  initString = " + initString + "\n");
        }

        
        /// <summary>
        /// Die Messung mit einem USB-Gerät wird durchgeführt
        /// </summary>
        /// <param name="Nr">Messgerät Nr</param>
        protected internal void Messung_USB_Gerät(int Nr)
        {
            // The printed values are from before this measurement, including the previous
            // Messwert, because the reset to 1e9 comes after this block.
            if (Program.DEBUGMODE)
            {
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\n\nSTART DER MESSUNG MIT USB GerätNr " + Nr);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tMessart: " + Form_Messmodul.Messen.Messart);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tMessfaktor: " + Form_Messmodul.Messen.Messfaktor);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tSollMin: " + Form_Messmodul.Messen.SollwertMin + Form_Messmodul.Messen.Messeinheit);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tMesswert: " + Form_Messmodul.Messen.Messwert + Form_Messmodul.Messen.Messeinheit);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\tSollMax: " + Form_Messmodul.Messen.SollwertMax + Form_Messmodul.Messen.Messeinheit);
            }

            // Until a reading arrives the value is 1e9, out of every tolerance, so a failed or
            // skipped reading is not judged on the previous measurement.
            Messen.Messwert = 1e9;

            // Nr must be 0 to 3: messString has four entries and is indexed here, outside the try,
            // so any other Nr throws to the caller.
            if (messString[Nr] == "READ?")
            {
                try
                {
                    // ReadNumber with ASCIIType_R8 parses the reply text into a double, which is
                    // then multiplied by Messfaktor.
                    switch (Nr)
                    {
                        // Messwert = instrument reading × Messfaktor, e.g. 0.0123 read with
                        // Messfaktor 1000 gives 12.3. When IO is null, nothing is sent and
                        // Messwert stays 1e9.
                        case 0: if (USBInstrument1_VisaFormattedIO488.IO != null) { USBInstrument1_VisaFormattedIO488.WriteString(messString[0]); wait.s1(); Messen.Messwert = (double)USBInstrument1_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 1: if (USBInstrument2_VisaFormattedIO488.IO != null) { USBInstrument2_VisaFormattedIO488.WriteString(messString[1]); wait.s1(); Messen.Messwert = (double)USBInstrument2_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 2: if (USBInstrument3_VisaFormattedIO488.IO != null) { USBInstrument3_VisaFormattedIO488.WriteString(messString[2]); wait.s1(); Messen.Messwert = (double)USBInstrument3_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 3: if (USBInstrument4_VisaFormattedIO488.IO != null) { USBInstrument4_VisaFormattedIO488.WriteString(messString[3]); wait.s1(); Messen.Messwert = (double)USBInstrument4_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                    }
                }
                catch (Exception ex)
                {
                    // A failing write or read, or a reply that cannot be parsed as a number, ends
                    // up here; Messwert then stays 1e9 and the measurement returns normally.
                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Messung mit USB-Gerät " + Convert.ToString(Nr));
                }
            }
            else
            {
                try
                {
                    switch (Nr)
                    {
                        // Same as the READ? path, but the reply is read at once after the write,
                        // with no wait.s1() in between.
                        case 0: if (USBInstrument1_VisaFormattedIO488.IO != null) { USBInstrument1_VisaFormattedIO488.WriteString(messString[0]); Messen.Messwert = (double)USBInstrument1_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 1: if (USBInstrument2_VisaFormattedIO488.IO != null) { USBInstrument2_VisaFormattedIO488.WriteString(messString[1]); Messen.Messwert = (double)USBInstrument2_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 2: if (USBInstrument3_VisaFormattedIO488.IO != null) { USBInstrument3_VisaFormattedIO488.WriteString(messString[2]); Messen.Messwert = (double)USBInstrument3_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                        case 3: if (USBInstrument4_VisaFormattedIO488.IO != null) { USBInstrument4_VisaFormattedIO488.WriteString(messString[3]); Messen.Messwert = (double)USBInstrument4_VisaFormattedIO488.ReadNumber(IEEEASCIIType.ASCIIType_R8) * Messen.Messfaktor; } break;
                    }
                }
                catch (Exception ex)
                {
                    // As in the READ? path, the error is only shown; the method carries on and
                    // Messwert keeps 1e9.
                    MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "Messung mit USB-Gerät " + Convert.ToString(Nr));
                }
            }

            // This is logged even when the reading failed; the resulting Messwert is not printed
            // here.
            if (Program.DEBUGMODE)
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\nENDE DER MESSUNG");
        }
    }
}
