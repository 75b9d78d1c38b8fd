/*
 * Holds the shared state of one test run, reads values from bus instruments and, when the test
 * form is first shown, opens the switching matrices and starts the test program. The nested static
 * class Messen keeps setpoints, limits, protocol settings and file paths, so one set of values
 * exists per process rather than per form instance. IEEE opens an interface card through qlib on
 * each call, sets it up for the instrument type, writes a string and, when measuring, reads and
 * parses one reply before closing the card again. When the form is shown, a barcode dialog decides
 * whether to go on. On OK the configured serial matrix ports are opened and passed to
 * Relais.nullsetzen, then Prüfprogramm runs, and afterwards the jump target and start parameter
 * are cleared.
 */
using System;
using System.Windows.Forms;
using System.Text;
using USB_Schaltmatrix_Bibliothek;
using System.IO.Ports;

namespace USB_Schaltmatrix
{
    public partial class Form_Messmodul : Form
    {
        /// <summary>
        /// Static state of one test run. The class and all its fields are static, so a second
        /// Form_Messmodul shares and overwrites the same values instead of getting its own copy.
        /// </summary>
        public static class Messen
        {
            public static int Schrittweite = 1;
            public static bool PrüfungErfolgreich = false;
            public static bool weiter = false;
            public static bool abbruch = false;
            public static string Sprungziel;
            public static string Messeinheit = "V";           
            /// <summary>
            /// When Nummerierung is true, Form_Messmodul_Shown shows Prüfnummer in txtPruefNr; when
            /// it is false, it shows Barcode.
            /// </summary>
            public static bool Nummerierung = false;
            public static string Prüfnummer;
            public static int LaufendeNummer;
            public static bool ProtokollErweiterung = false;
            public static bool Protokoll = false;
            public static bool ProtokollEin = true;
            public static string Prüfernummer;
            public static string Prüflosnummer;
            /// <summary>
            /// Sollwert, SollwertMin and SollwertMax are static doubles, so they read as 0.0 until
            /// something assigns them.
            /// </summary>
            public static double Sollwert;
            public static double SollwertMin;
            public static double SollwertMax;
            /// <summary>
            /// This field is separate from the local Messwert in GPIB_messen; that method returns
            /// its value and does not write this field.
            /// </summary>
            public static double Messwert;
            public static double Messfaktor;
            public static string ProtokollDateiname;
            public static string ProtokollPfad;
            /// <summary>
            /// This is a plain string; the Barcode whose ShowDialog is called in
            /// Form_Messmodul_Shown is the form's own member, a different object.
            /// </summary>
            public static string Barcode;
            public static string PRF_ohnePfad;
            public static string PRF_mitPfad;
            public static string PRF_Pfad;
            public static string MesswertString;
            public static char Messart;
            public static string initMessart;
            public static double initMessbereich;
            public static bool MesshinweisEingeblendet = false;
            public static string PRF_Startparameter;
            /// <summary>
            /// PRF_Sprungziel is only another name for Sprungziel: both read and write the same
            /// field, so clearing Sprungziel at the end of Form_Messmodul_Shown clears
            /// PRF_Sprungziel too.
            /// </summary>
            public static string PRF_Sprungziel { get { return Sprungziel; } set { Sprungziel = value; } }
                     

        }
        

        
       

    
        // GPIB-Messung
        public static class IEEE
        {
            public static uint[] m_Handle = new uint[24];
            public static int Messwert_Startzeichen = 0;          
            /// <summary>
            /// Shared by GPIB_init and GPIB_messen. Each call overwrites it for the instrument type
            /// before passing it to the card, so a value lasts only until the next call that sets
            /// it.
            /// </summary>
            public static uint GPIB_Timeout = 2000;
            /// <summary>
            /// Set only in GPIB_init and passed as the last argument of its write; GPIB_messen
            /// writes with 0 instead.
            /// </summary>
            public static int ListenMode;
            /// <summary>
            /// Set to 2 only for type 'K' in GPIB_messen, and it stays 2 until something else
            /// assigns it.
            /// </summary>
            public static int TalkMode;            
            public static bool NeedsDummy;
            /// <summary>
            /// Opens the interface card with the fixed arguments 54u and 0. On success it makes
            /// special call 91u on the card and returns the handle. A return of 0 means no card
            /// opened; both callers test for it and then skip all bus traffic. A nonzero handle has
            /// to be released with QAPIExtCloseCard, which both callers do at the end of their
            /// Handle != 0 branch.
            /// </summary>
            public static uint BuildCardList()
            {
                uint Handle;
                Handle = qlib.qlib32.QAPIExtOpenCard(54u, 0);
                if (Handle != 0)
                {
                    qlib.qlib32.QAPIExtSpecial(Handle, 91u, 0, 0);
                    return Handle;
                }

                return 0;
            }
            /// <summary>
            /// Sends the init string to one instrument. The type letter at the bus address first
            /// sets GPIB_Timeout and ListenMode. Then a card is opened, the timeout is passed, the
            /// string is written and the card is closed. If no card opens, nothing is sent and no
            /// message appears.
            /// </summary>
            public static void GPIB_init(int GPIB_Adresse, string GPIB_InitString)
            {
                // Only 'B' differs in timing and mode (500 and ListenMode 1), and only 'H' changes
                // the string. Every other listed letter uses 2000 and 0. An unlisted letter falls
                // to default and keeps the GPIB_Timeout and ListenMode that the previous call
                // left.
                switch (Konfiguration.Messgerät_Typ_[GPIB_Adresse])
                {

                    case 'A':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'B':
                        GPIB_Timeout = 500;
                        ListenMode = 1;
                        break;
                    case 'C':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'D':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'E':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'F':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'G':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'H':
                        // The carriage return is added before the length is taken, so the write
                        // counts it. For example, "ABC" becomes "ABC\r" and 4 is passed.
                        GPIB_InitString += "\r";
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'I':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'K':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'L':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'M':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'N':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                    case 'O':
                        GPIB_Timeout = 2000;
                        ListenMode = 0;
                        break;
                       
                    default:
                        break;
                }
                uint Handle;
                Handle = BuildCardList();
                if (Handle != 0)
                {
                    // Special call 90u with 1u is made only when Messgeräte_freigeben is set, and
                    // before the timeout call.
                    if (Konfiguration.Messgeräte_freigeben)
                    {
                        qlib.qlib32.QAPIExtSpecial(Handle, 90u, 1u, 0);
                    }

                    // Special call 92u takes the GPIB_Timeout chosen in the switch, so it must
                    // come after it; placed earlier it would pass the previous call's value.
                    qlib.qlib32.QAPIExtSpecial(Handle, 92u, GPIB_Timeout, 0);

                    uint result;
                    // Writes the whole string, its length and ListenMode to the bus address. Only
                    // a result of exactly 1 counts as success.
                    result = qlib.qlib32.QAPIExtWriteString(Handle, (uint)GPIB_Adresse, GPIB_InitString, (uint)GPIB_InitString.Length, (uint)ListenMode);
                    if (result != 1)
                    {
                        // A failed write shows the instrument name from Messgerät_Name_ with the
                        // caption GPIB-WRITEERROR. The card is still closed afterwards, so the
                        // handle is released either way.
                        MessageBox.Show(Konfiguration.Messgerät_Name_[GPIB_Adresse], "GPIB-WRITEERROR");
                    }
                    qlib.qlib32.QAPIExtCloseCard(Handle);

                }


            }


            /// <summary>
            /// Reads one value from the instrument at the given bus address. The instrument type
            /// picks the timeout, an optional trigger/query string and how many leading characters
            /// to skip in the reply. If no card can be opened, the instrument does not answer or
            /// the reply holds no number, the result is 1e9, so the measurement fails.
            /// </summary>
            public static double GPIB_messen(int GPIB_Adresse)
            {
                
                uint Handle;

                // The card is opened before the switch because case 'E' makes a special call on
                // this handle while its settings are chosen.
                Handle = BuildCardList();

                int position_Messwert = 0;
                string ZeichenKette = "";
                double Messwert = 1e9; //kein Messwert: außerhalb jeder Toleranz, wie bei '?' in Messung_RS232_Gerät

                // The type letter picks the timeout, the string written before the read
                // (ZeichenKette) and the number of leading reply characters to drop
                // (position_Messwert). Most types write an empty string and parse the reply from
                // its start. 'G' sends "*TRG;VAL?", 'K' sends "TRG" and 'E' sends "G". For 'K',
                // position_Messwert keeps its initial 0. An unlisted letter keeps the empty string
                // and offset 0 but inherits the previous GPIB_Timeout.
                switch (Konfiguration.Messgerät_Typ_[GPIB_Adresse])
                {

                    case 'A':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'B':
                        GPIB_Timeout = 500;
                        ZeichenKette = "";
                        position_Messwert = 4;
                        break;
                    case 'C':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'D':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'E':
                        qlib.qlib32.QAPIExtSpecial(Handle, 90u, 1u, 0);
                        GPIB_Timeout = 500;
                        ZeichenKette = "G";
                        position_Messwert = 3;
                        break;
                    case 'F':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'G':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "*TRG;VAL?";
                        position_Messwert = 0;
                        break;

                    case 'H':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'I':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'K':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "TRG";
                        // TalkMode is shared and static, so after one 'K' measurement it stays 2
                        // for later calls.
                        TalkMode = 2;
                        break;
                    case 'L':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 4;
                        break;
                    case 'M':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'N':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    case 'O':
                        GPIB_Timeout = 2000;
                        ZeichenKette = "";
                        position_Messwert = 0;
                        break;
                    
                    default:
                        break;
                }

                if (Handle != 0)
                {
                    if (Konfiguration.Messgeräte_freigeben)
                    {
                        qlib.qlib32.QAPIExtSpecial(Handle, 90u, 1u, 0);
                    }

                    // Passes this type's GPIB_Timeout with special call 92u, replacing whatever
                    // value the previous call left on the card.
                    qlib.qlib32.QAPIExtSpecial(Handle, 92u, GPIB_Timeout, 0);
                    uint result;
                    // The write is made even when ZeichenKette is empty, with a length of 0. Its
                    // last argument is always 0 here, not ListenMode.
                    result = qlib.qlib32.QAPIExtWriteString(Handle, (uint)GPIB_Adresse, ZeichenKette, (uint)ZeichenKette.Length, 0);



                    ulong Antwort;
                    // Receives the reply. The reads pass Capacity - 1 as the limit, 1023 for this
                    // 1024-character buffer.
                    StringBuilder Puffer = new StringBuilder(1024);


                    Antwort = qlib.qlib32.QAPIExtReadString(Handle, (uint)GPIB_Adresse, Puffer, (uint)(Puffer.Capacity - 1), 0);

                    // A zero result from the first read is retried once with the same arguments.
                    // If the second read also returns zero, the value stays 1e9, so the measurement
                    // shows as failed. No message box is shown, since a continuous measurement
                    // would show it again on every reading.
                    if (Antwort == 0)
                    {
                        Antwort = qlib.qlib32.QAPIExtReadString(Handle, (uint)GPIB_Adresse, Puffer, (uint)(Puffer.Capacity - 1), 0);

                    }

                    if (Antwort != 0)
                    {
                        // Takes the text the read placed in the buffer as the string to parse.
                        string Zeichenkette = System.Convert.ToString(Puffer);


                        // Skips the device-specific prefix before the number. For type 'B' and 'L'
                        // the first 4 characters are dropped, for 'E' the first 3. A reply shorter
                        // than this offset leaves an empty string, which the FormatException
                        // handler reports.
                        Zeichenkette = Zeichenkette.Substring(Math.Min(position_Messwert, Zeichenkette.Length));
                        Zeichenkette = Zeichenkette.Replace(".", ",");//für amerikanische Messgeräte 10.000E-03
                        try
                        {
                            Messwert = System.Convert.ToDouble(Zeichenkette);
                        }

                        catch (FormatException)
                        {

                            // On a reply that does not parse, the instrument name is shown with
                            // the caption FormatException. Messwert keeps 1e9, so the measurement
                            // still fails.
                            MessageBox.Show(Konfiguration.Messgerät_Name_[GPIB_Adresse], "FormatException");
                        }

                    }
                    
                    // Closed whether or not a value was read, so each call opens and releases its
                    // own card.
                    qlib.qlib32.QAPIExtCloseCard(Handle);
                }



                // Returns 1e9 when no card opened, when both reads returned 0 or when parsing
                // failed; otherwise returns the parsed value.
                return Messwert;
            }

         

            
        }
        #region USB ***********************************************
        /// <summary>
        /// Runs when the form is first shown. It calls Relais_Simulation, asks for the barcode and,
        /// on OK, fills the test number field, opens the configured matrix ports and runs the test
        /// program. Cancel closes the form without touching any port.
        /// </summary>
        private void Form_Messmodul_Shown(object sender, EventArgs e)
        {
            if (Program.DEBUG_EVENTS) MessageBox.Show("Form_Messmodul_Shown", "EVENT");
            // Calls Relais_Simulation with 0 for each i from 1 to 24, inclusive, before the
            // barcode dialog appears.
            for (int i = 1; i <= 24; i++)
            {
                Relais_Simulation(i, 0);
            }
            // ShowDialog is modal: execution waits here until the dialog closes, and its
            // DialogResult picks the branch below. A result other than Cancel or OK leaves the
            // form open and runs nothing further.
            Barcode.ShowDialog();

            if (Barcode.DialogResult == DialogResult.Cancel) // Durch Barcode
            {

                Close();

            }
            else if (Barcode.DialogResult == DialogResult.OK)
            {
                // PRF_Dateiname takes the full path that Messen.PRF_mitPfad holds once the dialog
                // has closed.
                PRF_Dateiname = Form_Messmodul.Messen.PRF_mitPfad;
                // With numbering on, the test number field is editable and prefilled with
                // Prüfnummer; otherwise it is disabled and shows the scanned barcode.
                if (Form_Messmodul.Messen.Nummerierung)
                {
                    txtPruefNr.Enabled = true;
                    txtPruefNr.Text = Form_Messmodul.Messen.Prüfnummer;
                }
                else
                {
                    txtPruefNr.Enabled = false;
                    txtPruefNr.Text = Form_Messmodul.Messen.Barcode;
                }
                this.Visible = true;
                if (!Konfiguration.Simulationsmodus_Messgeräte)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        switch (Konfiguration.USB_Messgerät_Typ_[i])
                        {
                            case "-":
                                break;
                            case "A":
                                break;
                                
                            default:
                                break;
                        }
                    }
                }
                // Matrix index 0 is handled only when it is not simulated and both its port-name
                // and baud-rate configuration rows are nonzero; a zero in either leaves its port
                // alone. The seven blocks below repeat this for indexes 1 to 7, in order.
                if (!Konfiguration.Simulationsmodus_uMatrix[0] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0] == 0))
                {
                    // An already open port is closed and reopened so the connection starts from a
                    // fresh state. A failure while closing is only reported, and the reopen is
                    // still attempted. A failed open closes the form without running the
                    // program; FormClosing then closes the ports already opened.
                    if (Konfiguration.serialPort_USB_Schaltmatrix_1.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_1.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        // The return after Close keeps the later matrices and the test program
                        // from running once the form starts closing.
                        this.Close();
                        return;
                    }
                    // Relais.nullsetzen is called with the matrix index only after its port has
                    // opened without an exception.
                    Relais.nullsetzen(0);
                }

                if (!Konfiguration.Simulationsmodus_uMatrix[1] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_2.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_2.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    // The matrices are handled one after another, so a failure at index 1 leaves
                    // port 0 open and skips indexes 2 to 7 and the test program.
                    Relais.nullsetzen(1);
                }

                if (!Konfiguration.Simulationsmodus_uMatrix[2] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_3.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    Relais.nullsetzen(2);
                }



                if (!Konfiguration.Simulationsmodus_uMatrix[3] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_4.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_4.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    // Same sequence for index 3: close if open, reopen, and on success call
                    // Relais.nullsetzen(3).
                    Relais.nullsetzen(3);
                }



                if (!Konfiguration.Simulationsmodus_uMatrix[4] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_5.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_5.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    Relais.nullsetzen(4);
                }



                if (!Konfiguration.Simulationsmodus_uMatrix[5] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_6.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }
                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_6.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    // Same sequence for index 5; an open failure here returns before indexes 6 and
                    // 7.
                    Relais.nullsetzen(5);
                }



                if (!Konfiguration.Simulationsmodus_uMatrix[6] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_7.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }

                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_7.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    Relais.nullsetzen(6);
                }



                if (!Konfiguration.Simulationsmodus_uMatrix[7] && !(Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7] == 0) & !(Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7] == 0))
                {
                    if (Konfiguration.serialPort_USB_Schaltmatrix_8.IsOpen)
                    {
                        try
                        {
                            Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
                        }
                        catch (Exception FEHLER1)
                        {
                            MessageBox.Show(FEHLER1.Message);
                        }

                    }

                    try
                    {
                        Konfiguration.serialPort_USB_Schaltmatrix_8.Open();
                    }
                    catch (Exception FEHLER1)
                    {
                        MessageBox.Show(FEHLER1.Message);
                        this.Close();
                        return;
                    }
                    Relais.nullsetzen(7);
                }

                
                // Reached only when no configured matrix port failed to open. Prüfprogramm is
                // called inline, so the two resets below run only after it returns.
                Prüfprogramm();
                // Clears both values once the test program returns, so neither this run's jump
                // target nor its start parameter stays in the shared Messen state.
                Form_Messmodul.Messen.Sprungziel = null;
                Form_Messmodul.Messen.PRF_Startparameter = null;
            }
        }
        #endregion


        
        /// <summary>
        /// Sets SimulationsMessung to true only when simulation mode is on and the key is Return.
        /// KeyData includes modifier keys, so Shift+Return or Ctrl+Return does not match
        /// Keys.Return. Other keys, and any key outside simulation mode, do nothing except the
        /// optional debug message.
        /// </summary>
        private void textBox_Messwert_KeyUp(object sender, KeyEventArgs e)
        {
            if (Program.DEBUG_EVENTS) MessageBox.Show("Event textBox_Messwert_KeyUp...", "EVENT");
            if (Konfiguration.Simulationsmodus_Messgeräte)
            {
                if (e.KeyData == Keys.Return)
                {
                    SimulationsMessung = true;
                }
            }
        }
    }
}
