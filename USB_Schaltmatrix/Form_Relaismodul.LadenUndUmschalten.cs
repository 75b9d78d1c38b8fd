/*
 * Sets up the relay-module form and drives the serial link to the USB switching matrix. On load it
 * adds tooltips and reads System.cfg into the shared Konfiguration object. It scans the command
 * line for a barcode flag, opens the port of module 1 and enables every group and relay button.
 * Switching between byte mode and command mode sends a byte frame or the text "KB\r" and waits for
 * a one-character reply; closing the form returns the matrix to byte mode and closes the port. The
 * module radio buttons pick the target index and open the ports of modules 2 to 8 on demand.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using USB_Schaltmatrix_Bibliothek; //UNBEDINGT ERFORDERLICH FÜR FUNKTION!!!!

namespace USB_Schaltmatrix
{
    public partial class Form_Relaismodul : Form
    {
        // Definitions
        public static char[] Messgerät_Typ_ = new char[16]; // Array für gemessene Messgerätetypen
        public static string[] Messgerät_Name_ = new string[16]; // Array für gemessene Messgeräte-Namen des jeweiligen Messgerätetyps
        public static char[] Oszi_Adr_ = new char[15]; // Array für Oszi Adresse
        public static int Oszi_Anzahl_ = 0; // Anzahl der Oszis an allen Busadressen
        /// <summary>
        /// Both counters are static, so every instance of this form shares them; the card counter
        /// starts at 1 and the character counter at 0.
        /// </summary>
        public static UInt32 KartenZähler = 1;
        public static UInt32 ZeichenZähler = 0;

        /// <summary>
        /// Runs once when the form is first shown, so the configuration has to be loaded here
        /// before any serial port from Konfiguration is touched below.
        /// </summary>
        private void Form_Relaismodul_Load(object sender, EventArgs e)
        {
            // Tooltips are split over two ToolTip components: one for the connection and mode
            // controls, one for the eight status-byte text boxes of the four relay groups.
            toolTip_MatrixEinstellungen.SetToolTip(this.textBox_COM_Baudrate, "Baudrate des unten ausgewählten USB-Schaltmatrix-Moduls");
            toolTip_MatrixEinstellungen.SetToolTip(this.textBox_COM_Port, "COM-Port des unten ausgewählten USB-Schaltmatrix-Moduls");
            toolTip_MatrixEinstellungen.SetToolTip(this.button_Connect, "Verbindung zur USB-Schaltmatrix herstellen oder trennen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton_Bytemode_aus, "USB-Schaltmatrix in den Befehlsmode umschalten");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton_Bytemode_ein, "USB-Schaltmatrix in den Bytemode umschalten");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton1, "USB-Schaltmatrix-Modul Nummer 1 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton2, "USB-Schaltmatrix-Modul Nummer 2 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton3, "USB-Schaltmatrix-Modul Nummer 3 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton4, "USB-Schaltmatrix-Modul Nummer 4 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton5, "USB-Schaltmatrix-Modul Nummer 5 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton6, "USB-Schaltmatrix-Modul Nummer 6 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton7, "USB-Schaltmatrix-Modul Nummer 7 auswählen");
            toolTip_MatrixEinstellungen.SetToolTip(this.radioButton8, "USB-Schaltmatrix-Modul Nummer 8 auswählen");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe1l, "Niederwertiges Status-Byte der 1. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe1h, "Höherwertiges Status-Byte der 1. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe2l, "Niederwertiges Status-Byte der 2. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe2h, "Höherwertiges Status-Byte der 2. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe3l, "Niederwertiges Status-Byte der 3. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe3h, "Höherwertiges Status-Byte der 3. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe4l, "Niederwertiges Status-Byte der 4. Relaisgruppe");
            toolTip_Relaisgruppen.SetToolTip(this.textBox_Gruppe4h, "Höherwertiges Status-Byte der 4. Relaisgruppe");

            // Konfigurationsdatei lesen und globale Konfigurationsvariable erstellen
            Konfiguration.init(Application.StartupPath + @"\CFG\System.cfg");

            // Element 0 of GetCommandLineArgs is the program path, so a length above 1 means at
            // least one real argument; the loop still visits element 0, but a path would not equal
            // "BAR".
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                foreach (String argument in Environment.GetCommandLineArgs())
                {
                    // ToUpper makes the match case-insensitive: "bar", "Bar" and "BAR" all set the
                    // flag, while "BARCODE" or "-bar" do not.
                    if (argument.ToUpper() == "BAR")
                    {
                        Konfiguration.Barcode_scannen = true;
                    }
                }
            }

            // Load works like the Connect button: if not connected it opens the port, and
            // otherwise the else branch tears the connection down and disables the controls.
            if (!connected)
            {
                // Closing first lets the timeout and other parameters be set on a closed port
                // before Open, where they then take effect.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Close(); //Verbindung trennen
                
                Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate = Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate;  // Schnittstellenparameter übergeben
                // Without an echo or answer, ReadChar gives up after 2 s with a TimeoutException
                // instead of blocking the form for ever.
                Konfiguration.serialPort_USB_Schaltmatrix_1.ReadTimeout = 2000;

                // Both exceptions caught below leave connected false and every relay button
                // disabled, because the assignments after Open are skipped.
                try
                {
                    // Open throws IOException when the named port does not exist or cannot be
                    // opened, and UnauthorizedAccessException when another process already holds
                    // it.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Open(); //Schnittstelle öffnen
                    // The flag and the button caption change only after Open has returned, so the
                    // UI never shows Connected for a port that failed to open.
                    connected = true;
                    button_Connect.Text = "Disconnect";
                    textBox_COM_Port.Text = Konfiguration.serialPort_USB_Schaltmatrix_1.PortName;

                    // Only in command mode is the "n" sent; in byte mode nothing is written here,
                    // and the matrix is left in byte mode, so later commands must go out as byte
                    // frames.
                    if(!Konfiguration.Bytemode)
                        Konfiguration.serialPort_USB_Schaltmatrix_1.Write("n");  // "n" schaltet die Matrix in den HEX-Code-Mode

                    // From here on, all 8 group buttons, the all-off button and the 60 relay
                    // buttons are enabled; the disconnect branch below disables exactly the same
                    // set.
                    label_Connection.Text = "  Connected";
                    label_Connection.ForeColor = Color.Green;
                    button_Gruppe1.Enabled = true;
                    button_Gruppe2.Enabled = true;
                    button_Gruppe3.Enabled = true;
                    button_Gruppe4.Enabled = true;
                    button_Gruppe5.Enabled = true;
                    button_Gruppe6.Enabled = true;
                    button_Gruppe7.Enabled = true;
                    button_Gruppe8.Enabled = true;
                    button_Relais_aus.Enabled = true;
                    button_Relais1.Enabled = true;
                    button_Relais2.Enabled = true;
                    button_Relais3.Enabled = true;
                    button_Relais4.Enabled = true;
                    button_Relais5.Enabled = true;
                    button_Relais6.Enabled = true;
                    button_Relais7.Enabled = true;
                    button_Relais8.Enabled = true;
                    button_Relais9.Enabled = true;
                    button_Relais10.Enabled = true;
                    button_Relais11.Enabled = true;
                    button_Relais12.Enabled = true;
                    button_Relais13.Enabled = true;
                    button_Relais14.Enabled = true;
                    button_Relais15.Enabled = true;
                    button_Relais16.Enabled = true;
                    button_Relais17.Enabled = true;
                    button_Relais18.Enabled = true;
                    button_Relais19.Enabled = true;
                    button_Relais20.Enabled = true;
                    button_Relais21.Enabled = true;
                    button_Relais22.Enabled = true;
                    button_Relais23.Enabled = true;
                    button_Relais24.Enabled = true;
                    button_Relais25.Enabled = true;
                    button_Relais26.Enabled = true;
                    button_Relais27.Enabled = true;
                    button_Relais28.Enabled = true;
                    button_Relais29.Enabled = true;
                    button_Relais30.Enabled = true;
                    button_Relais31.Enabled = true;
                    button_Relais32.Enabled = true;
                    button_Relais33.Enabled = true;
                    button_Relais34.Enabled = true;
                    button_Relais35.Enabled = true;
                    button_Relais36.Enabled = true;
                    button_Relais37.Enabled = true;
                    button_Relais38.Enabled = true;
                    button_Relais39.Enabled = true;
                    button_Relais40.Enabled = true;
                    button_Relais41.Enabled = true;
                    button_Relais42.Enabled = true;
                    button_Relais43.Enabled = true;
                    button_Relais44.Enabled = true;
                    button_Relais45.Enabled = true;
                    button_Relais46.Enabled = true;
                    button_Relais47.Enabled = true;
                    button_Relais48.Enabled = true;
                    button_Relais49.Enabled = true;
                    button_Relais50.Enabled = true;
                    button_Relais51.Enabled = true;
                    button_Relais52.Enabled = true;
                    button_Relais53.Enabled = true;
                    button_Relais54.Enabled = true;
                    button_Relais55.Enabled = true;
                    button_Relais56.Enabled = true;
                    button_Relais57.Enabled = true;
                    button_Relais58.Enabled = true;
                    button_Relais59.Enabled = true;
                    button_Relais60.Enabled = true;
                }
                catch (System.IO.IOException exc)
                { 
                    // In this MessageBox.Show overload the first string is the text and the second
                    // is the caption, so the exception message appears as the window title.
                    MessageBox.Show("Tritt auf, wenn die USB-Matrix nicht angeschlossen\nwurde oder der falsche Port eingestellt wurde.\nBitte überprüfen sie die System-Konfiguration\nim Hauptmenü und auch die korrekte Installation der\nTreiber in der Windows-Systemsteuerung.",
                        exc.Message); 
                }
                catch (UnauthorizedAccessException ex)
                { 
                    // Access errors show only the system message, with no hint about the
                    // configuration.
                    MessageBox.Show(ex.Message); 
                }
            }
            else if (connected)
            {
                // Disconnecting closes module 1's port only; the ports of modules 2 to 8 opened by
                // the radio buttons stay as they are.
                Konfiguration.serialPort_USB_Schaltmatrix_1.Close(); //Verbindung trennen
                connected = false;
                // The caption goes back to "Connect" so the same button can open the link again.
                button_Connect.Text = "Connect";
                label_Connection.Text = "Disconnected";
                label_Connection.ForeColor = Color.Red;
                button_Gruppe1.Enabled = false;
                button_Gruppe2.Enabled = false;
                button_Gruppe3.Enabled = false;
                button_Gruppe4.Enabled = false;
                button_Gruppe5.Enabled = false;
                button_Gruppe6.Enabled = false;
                button_Gruppe7.Enabled = false;
                button_Gruppe8.Enabled = false;
                button_Relais_aus.Enabled = false;
                button_Relais1.Enabled = false;
                button_Relais2.Enabled = false;
                button_Relais3.Enabled = false;
                button_Relais4.Enabled = false;
                button_Relais5.Enabled = false;
                button_Relais6.Enabled = false;
                button_Relais7.Enabled = false;
                button_Relais8.Enabled = false;
                button_Relais9.Enabled = false;
                button_Relais10.Enabled = false;
                button_Relais11.Enabled = false;
                button_Relais12.Enabled = false;
                button_Relais13.Enabled = false;
                button_Relais14.Enabled = false;
                button_Relais15.Enabled = false;
                button_Relais16.Enabled = false;
                button_Relais17.Enabled = false;
                button_Relais18.Enabled = false;
                button_Relais19.Enabled = false;
                button_Relais20.Enabled = false;
                button_Relais21.Enabled = false;
                button_Relais22.Enabled = false;
                button_Relais23.Enabled = false;
                button_Relais24.Enabled = false;
                button_Relais25.Enabled = false;
                button_Relais26.Enabled = false;
                button_Relais27.Enabled = false;
                button_Relais28.Enabled = false;
                button_Relais29.Enabled = false;
                button_Relais30.Enabled = false;
                button_Relais31.Enabled = false;
                button_Relais32.Enabled = false;
                button_Relais33.Enabled = false;
                button_Relais34.Enabled = false;
                button_Relais35.Enabled = false;
                button_Relais36.Enabled = false;
                button_Relais37.Enabled = false;
                button_Relais38.Enabled = false;
                button_Relais39.Enabled = false;
                button_Relais40.Enabled = false;
                button_Relais41.Enabled = false;
                button_Relais42.Enabled = false;
                button_Relais43.Enabled = false;
                button_Relais44.Enabled = false;
                button_Relais45.Enabled = false;
                button_Relais46.Enabled = false;
                button_Relais47.Enabled = false;
                button_Relais48.Enabled = false;
                button_Relais49.Enabled = false;
                button_Relais50.Enabled = false;
                button_Relais51.Enabled = false;
                button_Relais52.Enabled = false;
                button_Relais53.Enabled = false;
                button_Relais54.Enabled = false;
                button_Relais55.Enabled = false;
                button_Relais56.Enabled = false;
                button_Relais57.Enabled = false;
                button_Relais58.Enabled = false;
                button_Relais59.Enabled = false;
                button_Relais60.Enabled = false;
            } // ende else if

        } // ende load_Form_Relaismodul

        /// <summary>
        /// On closing, a matrix still in command mode is switched back to byte mode before the port
        /// is closed, so Bytemode is true once this method has run.
        /// </summary>
        private void Form_Relaismodul_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Konfiguration.Bytemode)
            {
                // The message box is modal, so "KB\r" goes out only after the user has confirmed
                // it.
                MessageBox.Show("Modul 1 AUS- und wieder AN-schalten", "USB-Schaltmatrix Mode-Umschaltung");

                try
                {
                    // Dropping unread bytes first makes sure the character read below is the reply
                    // to this command and not left over from earlier traffic.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.DiscardInBuffer();
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("KB\r");
                    // ReadChar waits at most the 2000 ms timeout set in Load; if the port was
                    // never opened, DiscardInBuffer already throws InvalidOperationException,
                    // which the catch shows as a message.
                    char Statusmeldung = (char)Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar(); // CR, Platz, Statusmeldung0B - Error
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                // This assignment comes after the catch, so the flag is set to byte mode whether
                // or not the exchange succeeded.
                Konfiguration.Bytemode = true;
            }

            // serialport bei Programmende schließen
            if (connected)
            {
                // Errors from Close are swallowed, so closing the form never stops on a port
                // error.
                try { Konfiguration.serialPort_USB_Schaltmatrix_1.Close(); } // Verbindung trennen
                catch (Exception) { }
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the radio button losing and the one gaining the check, and
        /// this handler sets both buttons itself, so it runs again for its own changes; the mode is
        /// toggled from Konfiguration.Bytemode, not from which button is checked. A call in which
        /// the checked button already shows the current mode changes nothing.
        /// </summary>
        private void radioButton_Bytemode_ein_CheckedChanged(object sender, EventArgs e)
        {
            // umständliche Lösung, weil CheckedChanged 2 mal aufgerufen wird

            byte[] todo = { 255, 0, 0, 0, 255 };             // auf alle Relais aus schalten und in Befehlsmode springen
            // The reply character is read but not examined; only an exception from the read
            // changes the outcome.
            char Statusmeldung = '\0';

            // Example: in byte mode (Bytemode true) the user clicks the command-mode button, so
            // this button becomes unchecked (false) and false differs from true, and the switch
            // goes ahead. When the handler later unchecks the button itself, Bytemode is already
            // false and the call returns here.
            if (radioButton_Bytemode_ein.Checked == Konfiguration.Bytemode) return;

            // The branch is chosen from the stored mode, not from the sender, because this handler
            // also runs for the changes it makes itself.
            if (Konfiguration.Bytemode)
            {
                // Both directions show the same prompt before anything is sent to the port.
                MessageBox.Show("Modul 1 AUS- und wieder AN-schalten", "USB-Schaltmatrix Mode-Umschaltung");

                // After this change the frame is 255, 224, 0, 0, 255; only the second byte differs
                // from the initial array.
                todo[1] = 224;               // Dezimalwert in Bytearray schreiben

                try
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.DiscardInBuffer();
                    // All five bytes of the array are sent from offset 0 as raw bytes, with no
                    // terminating character.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write(todo, 0, 5);          // CR wegen Bytemode nicht erforderlich
                    // ReadChar blocks until one character arrives or the port's read timeout
                    // expires. A timeout is caught below, and the mode stays as it was.
                    Statusmeldung = (char)Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar(); // CR, Platz, Statusmeldung0B - Error
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); radioButton_Bytemode_ein.Checked = true; return; }

                // The flag and both buttons are updated only when the write and read succeeded;
                // after an error the byte mode stays and its button is checked again.
                Konfiguration.Bytemode = false;
                // Setting Checked here raises CheckedChanged again, but Bytemode is already false
                // and matches the unchecked button, so the guard above ends that call at once.
                radioButton_Bytemode_ein.Checked = false;
                // Checking the command-mode button unchecks this one within the group, so only one
                // button shows the new mode.
                radioButton_Bytemode_aus.Checked = true;
            }
            else
            {
                // Command mode to byte mode: the request goes out as text ending in a carriage
                // return, because the matrix is still reading commands.
                MessageBox.Show("Modul 1 AUS- und wieder AN-schalten", "USB-Schaltmatrix Mode-Umschaltung");

                try
                {
                    Konfiguration.serialPort_USB_Schaltmatrix_1.DiscardInBuffer();
                    // This is the same "KB\r" command that FormClosed sends when the form closes
                    // in command mode.
                    Konfiguration.serialPort_USB_Schaltmatrix_1.Write("KB\r");
                    // A timeout or port error jumps to the catch, which checks the command-mode
                    // button again and returns with Bytemode still false.
                    Statusmeldung = (char)Konfiguration.serialPort_USB_Schaltmatrix_1.ReadChar(); // CR, Platz, Statusmeldung0B - Error
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); radioButton_Bytemode_aus.Checked = true; return; }
                // This converts the reply character to text.
                String ausgabe = Convert.ToString(Statusmeldung);

                // As in the other branch, the flag is set first, so the CheckedChanged calls
                // raised by the next two lines find Checked equal to Bytemode and return.
                Konfiguration.Bytemode = true;
                radioButton_Bytemode_ein.Checked = true;
                radioButton_Bytemode_aus.Checked = false;
            }
        } // ende rButton_bytemode_an

        /// <summary>
        /// Each module button selects its module for the byte-mode frames only when it becomes
        /// checked; the event for the button losing its check is ignored. Modules 2 to 8 get their
        /// port opened here when System.cfg names its port and baud rate; module 1 is opened by Connect.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Module 1 maps to index 0; no port is opened here, since module 1 uses the connection
            // made in Load.
            if (radioButton1.Checked)
                matrix_nr = 0;
        }

        /// <summary>
        /// Module 2 maps to index 1, and the configuration entries are read at that same index.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                matrix_nr = 1;
                // The && chain short-circuits: a zero port-name or baud-rate entry skips the port
                // entirely, and the IsOpen check keeps a second selection from calling Open on a
                // port that is already open. matrix_nr is set before the attempt, so it stays 1
                // even if Open fails.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_2.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_2.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Same pattern for module 3: index 2, configuration entries at index 2, port
        /// serialPort_USB_Schaltmatrix_3.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                matrix_nr = 2;
                // An Open failure is only shown as a message; the module stays selected with its
                // port closed.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_3.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Module 4 uses index 3 for both matrix_nr and the configuration arrays.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                matrix_nr = 3;
                // The IsOpen check means switching back to module 4 reuses the port opened on an
                // earlier selection.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_4.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_4.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Module 5 uses index 4 and serialPort_USB_Schaltmatrix_5.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                matrix_nr = 4;
                // With a zero in either configuration entry at index 4, the module is selected
                // without any port being opened or any message being shown.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_5.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_5.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Module 6 uses index 5 for both matrix_nr and the configuration arrays.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton6.Checked)
            {
                matrix_nr = 5;
                // Same guarded open as the other modules, on serialPort_USB_Schaltmatrix_6.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_6.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_6.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Module 7 uses index 6 and serialPort_USB_Schaltmatrix_7.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked)
            {
                matrix_nr = 6;
                // Exceptions from Open, such as a missing or busy port, go to the message box
                // below and leave the port closed.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_7.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_7.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        /// <summary>
        /// Module 8 is the last entry, index 7, so the configuration arrays must hold at least
        /// eight elements.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton8.Checked)
            {
                // Index 7 is the highest value matrix_nr receives from these handlers.
                matrix_nr = 7;
                // Ports opened here stay open until the program ends; neither disconnecting nor
                // switching modules in this file closes them.
                try { if (Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7] != 0 && Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7] != 0 && !Konfiguration.serialPort_USB_Schaltmatrix_8.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_8.Open(); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

    } // ende public partial class Form_Relaismodul : Form
} // ende namespace USB_Schaltmatrix
