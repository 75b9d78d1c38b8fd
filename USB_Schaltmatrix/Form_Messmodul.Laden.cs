/*
 * Runs the measurement form's startup. It reads System.cfg into Konfiguration, applies the BAR
 * command-line switch, and runs the WR steps unless the test-system flag is set. It then opens up
 * to four USB and four RS232 VISA instruments. Each slot is switched on by a per-slot type entry,
 * where "-" leaves it unused, and it takes its resource string from a parallel array indexed 0 to
 * 3. The configuration has to be read first, because every later branch tests Konfiguration
 * values. RS232 slots get an extra exchange after opening, chosen by a one-letter device type.
 */
namespace USB_Schaltmatrix
{
    using System;
    using System.Windows.Forms;
    using unimenu.LowLevel;
    using USB_Schaltmatrix_Bibliothek;

    public partial class Form_Messmodul : Form
    {
        /// <summary>
        /// Handles the form's Load event. Everything runs synchronously on the UI thread, so each
        /// MessageBox, each 2000 ms open timeout and each 5000 ms read timeout below delays the
        /// form from appearing until it is done. Failures never stop the method. Every try block
        /// catches SystemException, reports it and goes on with the next step or slot.
        /// </summary>
        private void Form_Messmodul_Load(object sender, EventArgs e)
        {
            // Marks entry into the handler when event tracing is on. It runs before anything else,
            // so it appears even if reading the configuration fails.
            if (Program.DEBUG_EVENTS)
            {
                MessageBox.Show("Form_Messmodul_Load", "EVENT");
            }
            // The debug window is shown and set up before any instrument is touched, because the
            // RS232 blocks further down write their identification lines and per-slot details into
            // it.
            if (Program.DEBUGMODE)
            {
                this.Debug_Form_Messmodul.Show();
                this.Debug_Form_Messmodul.AutoScroll = true;
                this.Debug_Form_Messmodul.Debug_Fenster();
            }
            try
            {
                // The path is built from the program's own folder and not the working directory,
                // so starting the program from another folder still finds CFG\System.cfg. If init
                // throws, the catch below reports it and startup goes on with whatever values
                // Konfiguration already holds.
                Konfiguration.init(Application.StartupPath + @"\CFG\System.cfg");
                // GetCommandLineArgs puts the program path at element 0, so a length above 1 means
                // at least one real argument was given. The loop still walks all elements, element
                // 0 included.
                if (Environment.GetCommandLineArgs().Length > 1)
                {
                    foreach (string str in Environment.GetCommandLineArgs())
                    {
                        // ToUpper makes the match case-insensitive, so "bar", "Bar" and "BAR" all
                        // switch barcode scanning on, while "BARCODE" does not. No argument here
                        // ever sets the flag back to false.
                        if (str.ToUpper() == "BAR")
                        {
                            Konfiguration.Barcode_scannen = true;
                        }
                    }
                }
            }
            catch (SystemException exception)
            {
                // Only reports the exception. Execution falls through to the hardware and
                // instrument steps, which then run on the values Konfiguration had when init
                // failed.
                MessageBox.Show("e_cfg.HelpLink" + exception.HelpLink + "\r\ne_cfg.Message" + exception.Message + "\r\ne_cfg.Source" + exception.Source + "\r\ne_cfg.StackTrace" + exception.StackTrace + "\r\n", "Form_Messmodul System.cfg einlesen");
            }
            // Runs only when TestsystemHardware is false. The three WR calls run in this order
            // with wait.s1 between each pair.
            if (!Konfiguration.TestsystemHardware)
            {
                WR.SpannungAus();
                wait.s1();
                WR.Nullsetzen();
                wait.s1();
                WR.SpannungEin();
            }

            // The whole instrument block runs only if simulation is off at this point. When
            // System.cfg already turns simulation on, none of the eight FormattedIO488 objects are
            // created here. A Yes answer in a catch below does not stop the remaining slots in
            // this block.
            if (!Konfiguration.Simulationsmodus_Messgeräte)
            {
                // All four USB objects are created before any slot is tested. An unused slot
                // therefore still has an object, but its IO is never assigned here.
                this.USBInstrument1_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.USBInstrument2_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.USBInstrument3_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.USBInstrument4_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                // Only the exact string "-" skips the slot. Any other type entry, whatever it
                // names, gets the same open and *IDN? check.
                if (Konfiguration.USB_Messgerät_Typ_[0] != "-")
                {
                    try
                    {
                        // Opens the configured resource without an exclusive lock, with 0x7d0 =
                        // 2000 ms as the open timeout and an empty option string. The cast to
                        // IMessage is needed because FormattedIO488 only talks through
                        // message-based sessions.
                        this.USBInstrument1_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.USBInstrument1_VisaResourceManager.Open(Konfiguration.USB_Messgerät_Resource_[0], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                        // With flush true the query goes out at once. The reply is read and thrown
                        // away, so the pair only proves that the instrument answers. A missing
                        // reply makes ReadString throw into the catch.
                        this.USBInstrument1_VisaFormattedIO488.WriteString("*IDN?", true);
                        this.USBInstrument1_VisaFormattedIO488.ReadString();
                    }
                    catch (SystemException ex)
                    {
                        // Yes switches all instruments to simulation mode until System.cfg is
                        // read again at the next start. Startup continues with the next
                        // instrument either way.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "USB Messgerät 1", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        // Exception details are shown only in debug mode. Otherwise the user sees
                        // just the simulation question.
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "USB Messgerät 1 öffnen");
                        }
                        // A session that opened but did not answer is closed. A null IO marks
                        // this instrument as not opened. Later code that talks to this instrument
                        // has to test IO for null.
                        this.USBInstrument1_VisaFormattedIO488.IO?.Close();
                        this.USBInstrument1_VisaFormattedIO488.IO = null;
                    }
                }
                // Slot 2 repeats slot 1 with array index 1. Its dialog titles use the 1-based
                // number "2".
                if (Konfiguration.USB_Messgerät_Typ_[1] != "-")
                {
                    try
                    {
                        // Same open parameters as slot 1: no lock, 2000 ms open timeout and an
                        // *IDN? round trip as the liveness check.
                        this.USBInstrument2_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.USBInstrument2_VisaResourceManager.Open(Konfiguration.USB_Messgerät_Resource_[1], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                        this.USBInstrument2_VisaFormattedIO488.WriteString("*IDN?", true);
                        this.USBInstrument2_VisaFormattedIO488.ReadString();
                    }
                    catch (SystemException ex)
                    {
                        // The |= keeps simulation on once any earlier slot turned it on. A No
                        // answer here never clears it.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "USB Messgerät 2", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "USB Messgerät 2 öffnen");
                        }
                        // Closes a session that opened but failed the *IDN? check, then marks the
                        // slot as not opened.
                        this.USBInstrument2_VisaFormattedIO488.IO?.Close();
                        this.USBInstrument2_VisaFormattedIO488.IO = null;
                    }
                }
                // Slot 3 follows the same pattern with array index 2.
                if (Konfiguration.USB_Messgerät_Typ_[2] != "-")
                {
                    try
                    {
                        this.USBInstrument3_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.USBInstrument3_VisaResourceManager.Open(Konfiguration.USB_Messgerät_Resource_[2], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                        this.USBInstrument3_VisaFormattedIO488.WriteString("*IDN?", true);
                        this.USBInstrument3_VisaFormattedIO488.ReadString();
                    }
                    catch (SystemException ex)
                    {
                        // Same simulation question as the other slots. Only the dialog title tells
                        // the user which instrument failed.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "USB Messgerät 3", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "USB Messgerät 3 öffnen");
                        }
                        this.USBInstrument3_VisaFormattedIO488.IO?.Close();
                        this.USBInstrument3_VisaFormattedIO488.IO = null;
                    }
                }
                // Slot 4 follows the same pattern with array index 3. It is the last USB slot
                // before the RS232 ones.
                if (Konfiguration.USB_Messgerät_Typ_[3] != "-")
                {
                    try
                    {
                        this.USBInstrument4_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.USBInstrument4_VisaResourceManager.Open(Konfiguration.USB_Messgerät_Resource_[3], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                        this.USBInstrument4_VisaFormattedIO488.WriteString("*IDN?", true);
                        this.USBInstrument4_VisaFormattedIO488.ReadString();
                    }
                    catch (SystemException ex)
                    {
                        // A Yes answer here takes effect for the rest of the program, but the
                        // RS232 slots below are still opened in this call.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "USB Messgerät 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "USB Messgerät 4 öffnen");
                        }
                        this.USBInstrument4_VisaFormattedIO488.IO?.Close();
                        this.USBInstrument4_VisaFormattedIO488.IO = null;
                    }
                }
                // The four RS232 objects are created up front, like the USB ones, whether or not
                // their slots are used.
                this.ASRLInstrument1_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.ASRLInstrument2_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.ASRLInstrument3_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                this.ASRLInstrument4_VisaFormattedIO488 = new Ivi.Visa.Interop.FormattedIO488Class();
                // Each string holds the identification reply of one RS232 slot and is used only
                // for debug output. It stays null when the slot is skipped, when its type letter
                // has no branch, or when a read fails. Concatenating null adds nothing to the
                // debug line.
                string strTMP = null; 
                string strTMP2 = null;
                string strTMP3 = null;
                string strTMP4 = null;
                // RS232 types are single characters, compared to '-'. Unlike the USB slots,
                // opening and identifying happen in two separate try blocks, and only a failed
                // open offers simulation mode.
                if (Konfiguration.RS232_Messgerätetyp_[0] != '-')
                {
                    try
                    {
                        // Same open call as for USB: no lock and a 2000 ms open timeout. No query
                        // is sent here. The type-specific exchange follows only if the session
                        // exists.
                        this.ASRLInstrument1_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.ASRLInstrument1_VisaResourceManager.Open(Konfiguration.RS232_Messgerät_Resource_[0], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                    }
                    catch (SystemException ex)
                    {
                        // Offered only when the open itself fails. Failures in the exchange
                        // further down get a plain error box instead.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "RS232 Messgerät 1", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "RS232 Messgerät 1 öffnen");
                        }
                        // When Open throws, the assignment above never happens. Setting IO to null
                        // makes the check below skip the exchange.
                        this.ASRLInstrument1_VisaFormattedIO488.IO = null;
                    }
                    // Guards the whole type-specific exchange and the debug output. A slot that
                    // failed to open writes no debug line.
                    if (this.ASRLInstrument1_VisaFormattedIO488.IO != null)
                    {
                        try
                        {
                            // The type letter is accepted in upper or lower case. A letter other
                            // than G, L, S or T sends nothing, leaves the session open and leaves
                            // strTMP null.
                            if ((Konfiguration.RS232_Messgerätetyp_[0] == 'G') || (Konfiguration.RS232_Messgerätetyp_[0] == 'g'))
                            {
                                // Sets 5000 ms as the timeout for later reads and writes on this
                                // session.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.Timeout = 5000;
                                // The raw IO.WriteString sends the text exactly as given, so CR LF
                                // is part of the string. The reply is then read through the
                                // formatted object.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("*IDN?\r\n");
                                strTMP = this.ASRLInstrument1_VisaFormattedIO488.ReadString();
                                // Passes the 1-based slot number, while the debug call further
                                // down takes the 0-based index for the same slot.
                                this.Fluke45_Befehl_OK(1);
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[0] == 'L') || (Konfiguration.RS232_Messgerätetyp_[0] == 'l'))
                            {
                                this.ASRLInstrument1_VisaFormattedIO488.IO.Timeout = 5000;
                                // This type sends "*IDN?" with no line ending in the string
                                // itself, unlike the G branch.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("*IDN?");
                                strTMP = this.ASRLInstrument1_VisaFormattedIO488.ReadString();
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[0] == 'S') || (Konfiguration.RS232_Messgerätetyp_[0] == 's'))
                            {
                                this.ASRLInstrument1_VisaFormattedIO488.IO.Timeout = 5000;
                                // 13 is carriage return, the same character that ends every
                                // command in this branch.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // Each command here is followed by exactly one read. A reply
                                // containing "!" shows an error box, but the sequence goes on. A
                                // read that times out throws and skips every remaining command.
                                // Slot 1 sends SEL A, DIS, OFF, SET 0.00 V, SET 0.00 A, F OFF and
                                // SEL N in that order.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("SEL A\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                // Slot 1 sends DIS after SEL A. Slots 2 to 4 send DIS first.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("DIS\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("OFF\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                // The two SET commands send 0.00 with the units V and A, each
                                // checked for "!" like the others.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("SET 0.00 V\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("SET 0.00 A\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("F OFF\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                // SEL N is the last command of the sequence. Its reply is checked
                                // the same way.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("SEL N\r");
                                if (this.ASRLInstrument1_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[0] == 'T') || (Konfiguration.RS232_Messgerätetyp_[0] == 't'))
                            {
                                // This type uses raw byte reads instead of plain string queries,
                                // so it sets its own timeout, termination character and END
                                // handling first.
                                this.ASRLInstrument1_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument1_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // With SendEndEnabled false, VISA does not mark the last written
                                // byte with END. The command is ended only by its own "\r".
                                this.ASRLInstrument1_VisaFormattedIO488.IO.SendEndEnabled = false;
                                this.ASRLInstrument1_VisaFormattedIO488.IO.WriteString("I?\r");
                                // Reads exactly one byte. Only 0x13 counts as acknowledgement.
                                // Then ReadString takes the rest of the reply into strTMP. With
                                // any other first byte the reply text is not read, and strTMP
                                // stays null.
                                byte[] buffer = this.ASRLInstrument1_VisaFormattedIO488.IO.Read(1);
                                if (buffer[0] == 0x13)
                                {
                                    strTMP = this.ASRLInstrument1_VisaFormattedIO488.ReadString();
                                }
                                else
                                {
                                    MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL1");
                                }
                                // A second single byte must equal 17, which is the same value as
                                // the 0x11 used for slots 2 to 4. If the first byte was not 0x13,
                                // this read takes whatever byte comes next in the stream.
                                buffer = this.ASRLInstrument1_VisaFormattedIO488.IO.Read(1);
                                if (buffer[0] != 17)
                                {
                                    MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL1");
                                }
                            }
                        }
                        catch (SystemException ex)
                        {
                            // Any SystemException in the exchange, timeouts included, only shows
                            // its message. The session stays open and IO stays non-null, so the
                            // slot still counts as opened.
                            MessageBox.Show(ex.Message, "IDN-Fehler ASRL1");
                        }
                        // Writes the reply text and passes the 0-based index 0 for slot 1 to the
                        // debug window.
                        if (Program.DEBUGMODE)
                        {
                            this.Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\r\nRS232 Gerät 1: " + strTMP);
                            this.Debug_Form_Messmodul.Debug_Messgerät_RS232(0);
                        }
                    }
                }
                // Slot 2 repeats slot 1 with index 1 and number 2 in its titles and calls.
                if (Konfiguration.RS232_Messgerätetyp_[1] != '-')
                {
                    try
                    {
                        // Opened with the same parameters as slot 1. Its exchange runs only if
                        // this assignment succeeds.
                        this.ASRLInstrument2_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.ASRLInstrument2_VisaResourceManager.Open(Konfiguration.RS232_Messgerät_Resource_[1], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                    }
                    catch (SystemException ex)
                    {
                        // Same simulation question as the other RS232 slots.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "RS232 Messgerät 2", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "RS232 Messgerät 2 öffnen");
                        }
                        // Skips the exchange below for this slot.
                        this.ASRLInstrument2_VisaFormattedIO488.IO = null;
                    }
                    if (this.ASRLInstrument2_VisaFormattedIO488.IO != null)
                    {
                        try
                        {
                            // Same four type letters as slot 1, each accepted in upper or lower
                            // case.
                            if ((Konfiguration.RS232_Messgerätetyp_[1] == 'G') || (Konfiguration.RS232_Messgerätetyp_[1] == 'g'))
                            {
                                this.ASRLInstrument2_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("*IDN?\r\n");
                                strTMP2 = this.ASRLInstrument2_VisaFormattedIO488.ReadString();
                                // Passes 2, the 1-based number of this slot.
                                this.Fluke45_Befehl_OK(2);
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[1] == 'L') || (Konfiguration.RS232_Messgerätetyp_[1] == 'l'))
                            {
                                this.ASRLInstrument2_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("*IDN?");
                                // The reply is kept only for the debug line below.
                                strTMP2 = this.ASRLInstrument2_VisaFormattedIO488.ReadString();
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[1] == 'S') || (Konfiguration.RS232_Messgerätetyp_[1] == 's'))
                            {
                                this.ASRLInstrument2_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument2_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // This slot sends DIS before SEL A. The rest of the sequence
                                // matches slot 1. Each reply is checked for "!".
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("DIS\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("SEL A\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("OFF\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("SET 0.00 V\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("SET 0.00 A\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("F OFF\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                // Last command of slot 2's sequence.
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("SEL N\r");
                                if (this.ASRLInstrument2_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[1] == 'T') || (Konfiguration.RS232_Messgerätetyp_[1] == 't'))
                            {
                                this.ASRLInstrument2_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument2_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // Same raw-byte exchange as slot 1, with buffer2 holding each
                                // single byte.
                                this.ASRLInstrument2_VisaFormattedIO488.IO.SendEndEnabled = false;
                                this.ASRLInstrument2_VisaFormattedIO488.IO.WriteString("I?\r");
                                byte[] buffer2 = this.ASRLInstrument2_VisaFormattedIO488.IO.Read(1);
                                if (buffer2[0] == 0x13)
                                {
                                    strTMP2 = this.ASRLInstrument2_VisaFormattedIO488.ReadString();
                                }
                                else
                                {
                                    MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL2");
                                }
                                buffer2 = this.ASRLInstrument2_VisaFormattedIO488.IO.Read(1);
                                // Here the ready check is written as 0x11, the same value as 17 in
                                // slot 1.
                                if (buffer2[0] != 0x11)
                                {
                                    MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL2");
                                }
                            }
                        }
                        catch (SystemException ex)
                        {
                            // Reports the error without closing the session or changing the
                            // simulation flag.
                            MessageBox.Show(ex.Message, "IDN-Fehler ASRL2");
                        }
                        // Passes index 1 for slot 2 to the debug window.
                        if (Program.DEBUGMODE)
                        {
                            this.Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\r\nRS232 Gerät 2: " + strTMP2);
                            this.Debug_Form_Messmodul.Debug_Messgerät_RS232(1);
                        }
                    }
                }
                // Slot 3 uses index 2, number 3 and the same steps as slot 2.
                if (Konfiguration.RS232_Messgerätetyp_[2] != '-')
                {
                    try
                    {
                        // Same open call and parameters as the other RS232 slots.
                        this.ASRLInstrument3_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.ASRLInstrument3_VisaResourceManager.Open(Konfiguration.RS232_Messgerät_Resource_[2], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                    }
                    catch (SystemException ex)
                    {
                        // A Yes answer here still lets slot 4 below be opened.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "RS232 Messgerät 3", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "RS232 Messgerät 3 öffnen");
                        }
                        // Marks slot 3 as not opened, which skips its exchange.
                        this.ASRLInstrument3_VisaFormattedIO488.IO = null;
                    }
                    if (this.ASRLInstrument3_VisaFormattedIO488.IO != null)
                    {
                        try
                        {
                            // Same branch selection by type letter as the other slots.
                            if ((Konfiguration.RS232_Messgerätetyp_[2] == 'G') || (Konfiguration.RS232_Messgerätetyp_[2] == 'g'))
                            {
                                this.ASRLInstrument3_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("*IDN?\r\n");
                                strTMP3 = this.ASRLInstrument3_VisaFormattedIO488.ReadString();
                                // Passes 3, the 1-based number of this slot.
                                this.Fluke45_Befehl_OK(3);
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[2] == 'L') || (Konfiguration.RS232_Messgerätetyp_[2] == 'l'))
                            {
                                this.ASRLInstrument3_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("*IDN?");
                                strTMP3 = this.ASRLInstrument3_VisaFormattedIO488.ReadString();
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[2] == 'S') || (Konfiguration.RS232_Messgerätetyp_[2] == 's'))
                            {
                                this.ASRLInstrument3_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument3_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // Slot 3 uses the same command order as slot 2, DIS first. Each
                                // reply is checked for "!".
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("DIS\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("SEL A\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("OFF\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("SET 0.00 V\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("SET 0.00 A\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("F OFF\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("SEL N\r");
                                if (this.ASRLInstrument3_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[2] == 'T') || (Konfiguration.RS232_Messgerätetyp_[2] == 't'))
                            {
                                this.ASRLInstrument3_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument3_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                this.ASRLInstrument3_VisaFormattedIO488.IO.SendEndEnabled = false;
                                // Same raw-byte exchange as slot 1. The reply is read only after a
                                // 0x13 first byte.
                                this.ASRLInstrument3_VisaFormattedIO488.IO.WriteString("I?\r");
                                byte[] buffer3 = this.ASRLInstrument3_VisaFormattedIO488.IO.Read(1);
                                if (buffer3[0] == 0x13)
                                {
                                    strTMP3 = this.ASRLInstrument3_VisaFormattedIO488.ReadString();
                                }
                                else
                                {
                                    MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL3");
                                }
                                buffer3 = this.ASRLInstrument3_VisaFormattedIO488.IO.Read(1);
                                // Shows the not-ready message when the second byte is not 0x11.
                                if (buffer3[0] != 0x11)
                                {
                                    MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL3");
                                }
                            }
                        }
                        catch (SystemException ex)
                        {
                            // Exchange errors for slot 3 are reported only. The session stays
                            // open.
                            MessageBox.Show(ex.Message, "IDN-Fehler ASRL3");
                        }
                        // Passes index 2 for slot 3 to the debug window.
                        if (Program.DEBUGMODE)
                        {
                            this.Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\r\nRS232 Gerät 3: " + strTMP3);
                            this.Debug_Form_Messmodul.Debug_Messgerät_RS232(2);
                        }
                    }
                }
                // Slot 4 uses index 3 and number 4. It is the last block in the method.
                if (Konfiguration.RS232_Messgerätetyp_[3] != '-')
                {
                    try
                    {
                        // Same open call as the other RS232 slots.
                        this.ASRLInstrument4_VisaFormattedIO488.IO = (Ivi.Visa.Interop.IMessage)this.ASRLInstrument4_VisaResourceManager.Open(Konfiguration.RS232_Messgerät_Resource_[3], Ivi.Visa.Interop.AccessMode.NO_LOCK, 0x7d0, "");
                    }
                    catch (SystemException ex)
                    {
                        // Last place in this method where simulation can be switched on.
                        Konfiguration.Simulationsmodus_Messgeräte |= MessageBox.Show("Öffnen des Messgerätes fehlgeschlagen!\r\nSimulationsmodus aktivieren?", "RS232 Messgerät 4", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                        if (Program.DEBUGMODE)
                        {
                            MessageBox.Show("Message: " + ex.Message + "\r\nSource: " + ex.Source + "\r\nGetBaseException() = " + ex.GetBaseException(), "RS232 Messgerät 4 öffnen");
                        }
                        // Marks slot 4 as not opened, which skips its exchange.
                        this.ASRLInstrument4_VisaFormattedIO488.IO = null;
                    }
                    if (this.ASRLInstrument4_VisaFormattedIO488.IO != null)
                    {
                        try
                        {
                            // Same branch selection by type letter as the other slots.
                            if ((Konfiguration.RS232_Messgerätetyp_[3] == 'G') || (Konfiguration.RS232_Messgerätetyp_[3] == 'g'))
                            {
                                this.ASRLInstrument4_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument4_VisaFormattedIO488.IO.WriteString("*IDN?\r\n");
                                strTMP4 = this.ASRLInstrument4_VisaFormattedIO488.ReadString();
                                // Passes 4, the 1-based number of this slot.
                                this.Fluke45_Befehl_OK(4);
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[3] == 'L') || (Konfiguration.RS232_Messgerätetyp_[3] == 'l'))
                            {
                                this.ASRLInstrument4_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument4_VisaFormattedIO488.IO.WriteString("*IDN?");
                                strTMP4 = this.ASRLInstrument4_VisaFormattedIO488.ReadString();
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[3] == 'S') || (Konfiguration.RS232_Messgerätetyp_[3] == 's'))
                            {
                                this.ASRLInstrument4_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument4_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                // Unlike slots 1 to 3, this slot sends its commands through the
                                // formatted WriteString with flush true, not through
                                // IO.WriteString. The command order matches slots 2 and 3, DIS
                                // first.
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("DIS\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("SEL A\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("OFF\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("SET 0.00 V\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("SET 0.00 A\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("F OFF\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                                // Last command of slot 4's sequence. Its reply is checked like the
                                // others.
                                this.ASRLInstrument4_VisaFormattedIO488.WriteString("SEL N\r", true);
                                if (this.ASRLInstrument4_VisaFormattedIO488.ReadString().Contains("!"))
                                {
                                    MessageBox.Show("HM7044-Fehler");
                                }
                            }
                            else if ((Konfiguration.RS232_Messgerätetyp_[3] == 'T') || (Konfiguration.RS232_Messgerätetyp_[3] == 't'))
                            {
                                this.ASRLInstrument4_VisaFormattedIO488.IO.Timeout = 5000;
                                this.ASRLInstrument4_VisaFormattedIO488.IO.TerminationCharacter = 13;
                                this.ASRLInstrument4_VisaFormattedIO488.IO.SendEndEnabled = false;
                                // Same raw-byte exchange as slot 1, with buffer4 holding each
                                // single byte.
                                this.ASRLInstrument4_VisaFormattedIO488.IO.WriteString("I?\r");
                                byte[] buffer4 = this.ASRLInstrument4_VisaFormattedIO488.IO.Read(1);
                                if (buffer4[0] == 0x13)
                                {
                                    strTMP4 = this.ASRLInstrument4_VisaFormattedIO488.ReadString();
                                }
                                else
                                {
                                    MessageBox.Show("Befehl wurde nicht vom Gerät bestätigt!", "IDN-Fehler ASRL4");
                                }
                                buffer4 = this.ASRLInstrument4_VisaFormattedIO488.IO.Read(1);
                                // Shows the not-ready message when the second byte is not 0x11.
                                if (buffer4[0] != 0x11)
                                {
                                    MessageBox.Show("Gerät nicht empfangsbereit!", "IDN-Fehler ASRL4");
                                }
                            }
                        }
                        catch (SystemException ex)
                        {
                            // Exchange errors for slot 4 are reported only. The session stays
                            // open.
                            MessageBox.Show(ex.Message, "IDN-Fehler ASRL4");
                        }
                        // Passes index 3 for slot 4 to the debug window. After this the handler
                        // returns, and the instrument fields keep the state set above.
                        if (Program.DEBUGMODE)
                        {
                            this.Debug_Form_Messmodul.Debug_Ausgabe_Zeile("\r\nRS232 Gerät 4: " + strTMP4);
                            this.Debug_Form_Messmodul.Debug_Messgerät_RS232(3);
                        }
                    }
                }
            }
        }       
    }
}
