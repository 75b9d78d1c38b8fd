/*
 * Keeps the test station settings in static fields and moves them between those fields and a
 * line-based text file. init clears the line records and device tables, reads the file line by
 * line, dispatches on each first character and stores every value with its 1-based file line;
 * three decoders turn type codes into display names and resource strings. schreiben then rewrites
 * each recorded line through TextDatei.WriteLine or appends a commented block where the record is
 * 0. So init should run on a file before schreiben writes to it. init closes and reconfigures the
 * eight shared SerialPort objects, and schreiben reads them back.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace USB_Schaltmatrix_Bibliothek
{
     /// <summary>
     /// Static holder for the test station configuration. init fills it from the line-based config
     /// file and schreiben writes it back. Each setting also stores the 1-based line it came from,
     /// so a later write can replace that line in place.
     /// </summary>
     public static class Konfiguration
    {
        /// <summary>
        /// Last GPIB address accepted by init, from 1 to 15, and the slot that receives the type of
        /// the current M line. init never resets it. After a reload, an M line with a bad address
        /// still targets the slot of the last valid address read, even if that address came from
        /// the previous file.
        /// </summary>
        public static int     Messgerät_Adresse                               = 0;
        /// <summary>
        /// Neither this value nor the other plain settings down to Fehlerprotokoll are reset by
        /// init. A file without a B line keeps whatever value is in memory, and schreiben then
        /// appends that value as a new B block because Barcode_scannen_CFG_Zeile is 0.
        /// </summary>
        public static Boolean Barcode_scannen                                 = false;
        /// <summary>
        /// Holds the digit character from a K line, '0' to '5', or '-' after an invalid one. The
        /// start value (char)0 means no K line has been read yet, and schreiben then appends no K
        /// block at all.
        /// </summary>
        public static char    Nachkommastellen                                = (char)0;
        /// <summary>
        /// Composite format string chosen from the K digit, such as "{0:F2}". It stays null until a
        /// valid K line is read, and init never clears it.
        /// </summary>
        public static String  MesswertFormat                                  = null;
        public static Boolean Nullsetzen                                      = false;
        /// <summary>
        /// Value of a W line. It is 0 to 32767, because init parses it as Int16 and rejects
        /// negative values.
        /// </summary>
        public static int     Wartezeit_Nullsetzen                            = 0;
        public static Boolean Prüfzeiterfassung                               = false;
        public static Boolean Auto_Nummerierung                               = false;
        public static Boolean Messgeräte_freigeben                            = false;
        public static Boolean Fehlerprotokoll                                 = false;
        /// <summary>
        /// Text after "L " on an L line, kept whole including inner and trailing spaces. It is null
        /// until an L line is read.
        /// </summary>
        public static String  Firmenname                                      = null;
        /// <summary>
        /// Not read or written in this class. schreiben takes a parameter with the same name, which
        /// hides this field inside that method, so schreiben writes to the argument and not to this
        /// field.
        /// </summary>
        public static String  CFG_Dateiname                                   = null;

        // Testsystem Hardware
        public static Boolean TestsystemHardware                              = false;                  // false = Oszi-System für Phase A, true = USB-Matrix mit Multimetern

        /// <summary>
        /// Holds 42 line numbers. Nothing in this class reads or writes it.
        /// </summary>
        public static int[]    arr_CFG_Zeile_Nr                               = new int[42];

        // GPIB-Messgeräte
        public static char[]   Messgerät_Typ_                                 = new char[16];
        /// <summary>
        /// Display name per GPIB address, index 0 to 15. init sets every entry to the
        /// not-configured text, and GPIB_Gerätetyp_entschlüsseln overwrites the entry for each
        /// address that an M line names.
        /// </summary>
        public static String[] Messgerät_Name_                                = new String[16];

        // Oszilloskope
        public static char[]   Oszi_Adr_                                      = new char[16];
        /// <summary>
        /// Number of O lines read in the current init run, and also the next free index in
        /// Oszi_Adr_. init resets the count to 0 but leaves Oszi_Adr_ as it is, so entries at or
        /// past the count may still hold characters from an earlier file. With 16 slots, a
        /// seventeenth O line indexes past the array and throws.
        /// </summary>
        public static int      Oszi_Anzahl_                                   = 0;

        // RS232-Messgeräte
        public static String[] RS232_Messgerätename_                          = new String[4];
        /// <summary>
        /// Resource string per RS232 slot, set by RS232_Gerätetyp_entschlüsseln. It is
        /// "ASRLInstrument" plus the 1-based slot number for any type other than '-', and null for
        /// '-'.
        /// </summary>
        public static String[] RS232_Messgerät_Resource_                      = new String[4];
        /// <summary>
        /// Port text from a c-marked M R line, beginning with the 'c' itself. The reset loop in
        /// init does not clear it, so it keeps its earlier value until a new port line or a '-'
        /// type arrives.
        /// </summary>
        public static String[] RS232_Messgerät_Portname_                      = new String[4];
        public static char[]   RS232_Messgerätetyp_                           = new char[4];
        /// <summary>
        /// Baud rate from a b-marked M R line. Only decoding a '-' type sets it back to 0; the
        /// reset loop in init leaves it alone.
        /// </summary>
        public static int[]    RS232_Messgerät_Baudrate_                      = new int[4];

        // USB-Messgeräte
        public static String[] USB_Messgerät_Name_                            = new String[4];
        /// <summary>
        /// Resource string per USB slot. Types "A" and "V" give "USBInstrument" plus the 1-based
        /// slot number; every other type gives null.
        /// </summary>
        public static String[] USB_Messgerät_Resource_                        = new String[4];
        /// <summary>
        /// Type code per USB slot. It holds the whole text from column 7 of an M U line, so it may
        /// be longer than one character or carry trailing spaces.
        /// </summary>
        public static String[] USB_Messgerät_Typ_                             = new String[4];

        // USB-Schaltmatrix
        public static SerialPort serialPort_USB_Schaltmatrix_1                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_2                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_3                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_4                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_5                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_6                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_7                = new SerialPort();
        public static SerialPort serialPort_USB_Schaltmatrix_8                = new SerialPort();
        /// <summary>
        /// Character that ends each command. Other code uses this and the next two fields; nothing
        /// in this file sets them.
        /// </summary>
        public static char     Befehlsende                                    = '\r';
        public static char     Protokollende                                  = '\u000C';
        public static Boolean  Bytemode                                       = true;

        // Simulationsmodus
        public static Boolean   Simulationsmodus_Messgeräte                   = true;
        /// <summary>
        /// One flag per matrix, index 0 to 7 for matrices 1 to 8. Only ^U.x lines set them, so
        /// matrices without such a line keep false.
        /// </summary>
        public static Boolean[] Simulationsmodus_uMatrix                      = new Boolean[8];

        // Zeilennummern in der Config-Datei
        public static int   TestsystemHardware_CFG_Zeile                      = 0;
        /// <summary>
        /// Line records for the matrices and devices, where index 0 stands for matrix or device 1.
        /// A value of 0 means the file had no usable line. Any other value is the 1-based line
        /// where init last found the setting, so when a setting appears twice the later line wins
        /// for both the value and the record.
        /// </summary>
        public static int[] arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile = new int[8];
        public static int[] arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile = new int[8];
        /// <summary>
        /// These records are cleared by init, but the Simulationsmodus_uMatrix flags are not. If a
        /// matrix's ^U line is removed from the file, that matrix keeps its old flag after a
        /// reload.
        /// </summary>
        public static int[] Simulationsmodus_uMatrix_CFG_Zeile                = new int[8];
        public static int[] USB_Messgerät_Typ_CFG_Zeile                       = new int[4];
        public static int[] RS232_Messgerät_Baudrate_CFG_Zeile                = new int[4];
        public static int[] RS232_Messgerät_Portname_CFG_Zeile                = new int[4];
        /// <summary>
        /// Records for the single settings. schreiben compares each one with 0 to decide whether to
        /// rewrite the recorded line or to append a new block.
        /// </summary>
        public static int   Prüfzeiterfassung_CFG_Zeile                       = 0;
        public static int   Auto_Nummerierung_CFG_Zeile                       = 0;
        public static int   Messgeräte_freigeben_CFG_Zeile                    = 0;
        public static int   Fehlerprotokoll_CFG_Zeile                         = 0;
        public static int   Firmenname_CFG_Zeile                              = 0;
        public static int   Wartezeit_Nullsetzen_CFG_Zeile                    = 0;
        public static int   Nullsetzen_CFG_Zeile                              = 0;
        public static int   Nachkommastellen_CFG_Zeile                        = 0;
        public static int   Barcode_scannen_CFG_Zeile                         = 0;
        /// <summary>
        /// Nothing in this class sets or reads it, so it stays 0.
        /// </summary>
        public static int   Bytemode_CFG_Zeile                                = 0;
        public static int   Simulationsmodus_Messgeräte_CFG_Zeile             = 0;

        /// <summary>
        /// Resets the defaults, then parses the file line by line. Each line is dispatched on its
        /// first character; unknown first characters, '/' comment lines and empty lines are
        /// ignored. Parse problems do not throw. Instead the message is stored in
        /// Fehlermeldung.err_SyntaxKonfiguration, and a later bad line overwrites an earlier
        /// message. Number conversions (Convert.ToInt16/ToInt32) throw on non-numeric text, and
        /// that exception leaves init with the reader disposed by the using block.
        /// </summary>
        public static void init(String CFG_Datei)
        {
            // Messgeräte
            for (int i = 0; i <= 15; i++)
            {
                // Slots 0 to 15 match GPIB addresses. Slot 0 is never filled by a valid M line,
                // because addresses parse to 1 to 15.
                Konfiguration.Messgerät_Name_[i] = "kein Messgerät konfiguriert";
                // '-' matches no case in GPIB_Gerätetyp_entschlüsseln, which would give the
                // unknown-device name. The reset therefore writes the name itself instead of
                // decoding.
                Konfiguration.Messgerät_Typ_[i]  = '-';
            }

            // Angeschlossene RS232-Messgeräte
            for (int i = 0; i <= 3; i++)
            {
                // Only the type, the name and the two line records are reset here.
                // RS232_Gerätetyp_entschlüsseln is not called, so port name, baud rate and
                // resource keep their earlier values until an M R line for the slot is read. For a
                // slot the file does not mention, schreiben appends those kept values.
                Konfiguration.RS232_Messgerätetyp_[i]                          = '-';
                Konfiguration.RS232_Messgerätename_[i]                         = "kein Messgerät konfiguriert";
                Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[i]            = 0;
                Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[i]            = 0;
               
            }

            // Angeschlossene USB-Messgeräte
            for (int i = 0; i <=  3; i++)
            {
                // Set the type to "-" before decoding, so that decoding gives a null resource and
                // the "not configured" name for each USB slot.
                Konfiguration.USB_Messgerät_Typ_[i]                  = "-";
                Konfiguration.USB_Gerätetyp_entschlüsseln(i);
                Konfiguration.USB_Messgerät_Typ_CFG_Zeile[i]                   = 0;
            }

            // USB-Schaltmatrizen 1-8
            for (int i = 0; i <=  7; i++)
            {
                // Only the line records are cleared. The SerialPort objects keep their port names
                // and baud rates, and Simulationsmodus_uMatrix keeps its flags, until a matching U
                // or ^U line is read.
                Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[i]          = 0;
                Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[i]          = 0;
                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[i]                          = 0;
            }

            // Config-Dateizeilen ungesetzt
            TestsystemHardware_CFG_Zeile       = 0;
            Simulationsmodus_Messgeräte_CFG_Zeile = 0;
            Barcode_scannen_CFG_Zeile          = 0;
            Nachkommastellen_CFG_Zeile         = 0;
            Nullsetzen_CFG_Zeile               = 0;
            Wartezeit_Nullsetzen_CFG_Zeile     = 0;
            Auto_Nummerierung_CFG_Zeile        = 0;
            Messgeräte_freigeben_CFG_Zeile     = 0;
            Fehlerprotokoll_CFG_Zeile          = 0;
            Firmenname_CFG_Zeile               = 0;
            Prüfzeiterfassung_CFG_Zeile        = 0;
            // Oszi_Adr_ is filled again from slot 0.
            Oszi_Anzahl_                       = 0;

            // Systemkonfiguration-File lesen
            using (StreamReader sr           = File.OpenText(CFG_Datei))
            {
                // A single space means no error. Any syntax error found below replaces it.
                Fehlermeldung.err_SyntaxKonfiguration = " ";

                String       currentline;                                                                              // aktuelle zu bearbeitende Zeile
                int          i = 0;                                                                                    // aktuelle Zeilennummer
                // i counts from 1, so 0 stays free to mean "not present".
                while ((currentline          = sr.ReadLine()) != null)                                                 // Schleife über alle Zeilen
                {
                    i++;                                                                                               // Zeilennummer merken
                    // Only the first 60 characters are copied into buf. For shorter lines the
                    // remaining positions stay '\0', so a check such as buf[2] == '1' on a short
                    // line fails and takes the syntax-error branch instead of throwing. Substring
                    // calls below work on the full line, so values longer than 60 characters are
                    // still read whole.
                    char[]       buf         = new char[60];                                                           // Zeile Zeichenweise bearbeiten
                    // For an empty line the reader returns no characters, so buf[0] stays '\0'.
                    // The switch then takes the default branch and the line is skipped.
                    StringReader str         = new StringReader(currentline);
                    str.Read(buf, 0, 60);

                    // Matching on the first character is case-sensitive. A line starting with 'h',
                    // for example, is ignored and sets no syntax error.
                    switch (buf[0])
                    {
                        // 'H' = Hardware
                        case 'H':
                            // Any second character other than U or P leaves the hardware setting
                            // and its line number unchanged, and sets no error.
                            if      (buf[1] == 'U')                                                                    // HU = USB Matrix mit Multimetern
                            {
                                // Only the second character is checked, so "HUx" also selects the
                                // USB matrix system, and "HP" with any suffix selects the other
                                // system.
                                TestsystemHardware                  = true;
                                Konfiguration.TestsystemHardware_CFG_Zeile  = i;
                            }
                            else if (buf[1] == 'P')                                                                    // HP = Oszi-System für Phase A
                            {
                                TestsystemHardware                  = false;
                                Konfiguration.TestsystemHardware_CFG_Zeile  = i;
                            }
                                break;

                        // 'B' = Barcode-Scanner verwenden
                        case 'B':
                            // Example: for "B 1", buf[1] is ' ' and buf[2] is '1', so
                            // Barcode_scannen becomes true. "B1" fails this check and records no
                            // line, so schreiben later appends a new B block instead of rewriting
                            // this one.
                            if (buf[1] == ' ')
                            {
                                Barcode_scannen_CFG_Zeile    = i;

                                // Format "B 1" or "B 0". The line number is recorded even when the
                                // value is invalid, so schreiben still rewrites this line.
                                if (buf[2] == '1')
                                {
                                    Barcode_scannen = true;
                                }
                                else if (buf[2] == '0')
                                {
                                    Barcode_scannen = false;
                                }
                                else
                                {
                                    Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Barcode)";
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Barcode)";
                            }
                            break;

                        // 'M' = Messgeraet
                        case 'M':
                            // Every M line needs a space after the 'M'. The next character picks
                            // the bus: 'R' or 'r' followed by '.' means RS232, 'U' or 'u' means
                            // USB, and anything else is read as a GPIB address.
                            if (buf[1] == ' ')
                            {
                                // RS232 format: "M R.n= t cPORT" or "M R.n= t bBAUD". buf[4] is
                                // the device number 1 to 4, buf[7] is the type letter, and buf[9]
                                // picks port or baud rate.
                                if ((buf[2] == 'R' || buf[2] == 'r') && buf[3] == '.')                                 // RS232-Messgeräte
                                {
                                    // Digit to zero-based slot, e.g. '2' becomes 1. A digit
                                    // outside 1 to 4 makes an index outside the 4-element arrays
                                    // and throws.
                                    int RS232_GerätNr = Convert.ToInt16(buf[4].ToString()) - 1;

                                    // The type letter is stored as it stands. A lowercase letter,
                                    // or the '\0' from a short line, reaches the default branch of
                                    // the decoder, which gives the unknown-device name but still a
                                    // resource string.
                                    RS232_Messgerätetyp_[RS232_GerätNr] = buf[7];
                                    // Decoding sets the name and resource. For type '-' it also
                                    // clears the port, the baud rate and the resource, before the
                                    // port or baud part of this line is applied below.
                                    RS232_Gerätetyp_entschlüsseln(RS232_GerätNr);

                                    // If column 9 is neither 'c' nor 'b' and the type is not '-',
                                    // this line changes only type, name and resource and records
                                    // no line. schreiben then appends a fresh port line and a
                                    // fresh baud line for the device.
                                    if (buf[9] == 'c')                                                                 // COM-Port
                                    {
                                        Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[RS232_GerätNr]  = i;
                                        // Taken from column 9, so the stored port name starts with
                                        // the 'c' marker itself. For "M R.1= G com3" it is "com3".
                                        // schreiben writes it back right after "M R.1= G ", which
                                        // rebuilds the same line.
                                        Konfiguration.RS232_Messgerät_Portname_[RS232_GerätNr] = currentline.Substring(9);
                                    }
                                    else if (buf[9] == 'b')                                                            // Baudrate des COM-Ports
                                    {
                                        Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[RS232_GerätNr]  = i;
                                        // Reads from column 10, after the 'b'. "M R.1= G b9600"
                                        // gives 9600.
                                        Konfiguration.RS232_Messgerät_Baudrate_[RS232_GerätNr] = Convert.ToInt32(currentline.Substring(10));
                                    }
                                    else if (Konfiguration.RS232_Messgerätetyp_[RS232_GerätNr] == '-')
                                    {
                                        // A '-' device with neither marker still claims the port
                                        // line, so that schreiben rewrites this line instead of
                                        // appending a new one.
                                        Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[RS232_GerätNr] = i;
                                        // Decoding '-' has already set the port to "". Null gives
                                        // the same output in schreiben, because string
                                        // concatenation turns null into nothing. Round trip: an
                                        // appended "M R.1= - " has nine characters, so on the next
                                        // read buf[9] is '\0' and this branch claims the line.
                                        Konfiguration.RS232_Messgerät_Portname_[RS232_GerätNr] = null;
                                    }
                                }
                                else if (buf[2] == 'U' || buf[2] == 'u')                                               // USB-Messgeräte
                                {
                                    // USB format: "M U.n= X". buf[4] is the device number 1 to 4,
                                    // and the type is everything from column 7 on, e.g. "A".
                                    // buf[3] is not checked here.
                                    int USB_GerätNr                  = Convert.ToInt16(buf[4].ToString()) - 1;
                                    Konfiguration.USB_Messgerät_Typ_CFG_Zeile[USB_GerätNr]  = i;
                                    Konfiguration.USB_Messgerät_Typ_[USB_GerätNr]           = currentline.Substring(7);
                                    Konfiguration.USB_Gerätetyp_entschlüsseln(USB_GerätNr);
                                }
                                else                                                                                   // GPIB-Messgeräte
                                {
                                    // GPIB format: "M a  t", a hex digit 1 to F as the address in
                                    // buf[2] and the type letter in buf[5]. 'A' to 'F' map to 10
                                    // to 15, e.g. "M C  L" gives address 12.
                                    if     (buf[2] == '1') Konfiguration.Messgerät_Adresse =  1;
                                    else if(buf[2] == '2') Konfiguration.Messgerät_Adresse =  2;
                                    else if(buf[2] == '3') Konfiguration.Messgerät_Adresse =  3;
                                    else if(buf[2] == '4') Konfiguration.Messgerät_Adresse =  4;
                                    else if(buf[2] == '5') Konfiguration.Messgerät_Adresse =  5;
                                    else if(buf[2] == '6') Konfiguration.Messgerät_Adresse =  6;
                                    else if(buf[2] == '7') Konfiguration.Messgerät_Adresse =  7;
                                    else if(buf[2] == '8') Konfiguration.Messgerät_Adresse =  8;
                                    else if(buf[2] == '9') Konfiguration.Messgerät_Adresse =  9;
                                    else if(buf[2] == 'A' || buf[2] == 'a') Konfiguration.Messgerät_Adresse = 10;
                                    else if(buf[2] == 'B' || buf[2] == 'b') Konfiguration.Messgerät_Adresse = 11;
                                    else if(buf[2] == 'C' || buf[2] == 'c') Konfiguration.Messgerät_Adresse = 12;
                                    else if(buf[2] == 'D' || buf[2] == 'd') Konfiguration.Messgerät_Adresse = 13;
                                    else if(buf[2] == 'E' || buf[2] == 'e') Konfiguration.Messgerät_Adresse = 14;
                                    else if(buf[2] == 'F' || buf[2] == 'f') Konfiguration.Messgerät_Adresse = 15;
                                    else
                                    {
                                        // With an invalid address, Messgerät_Adresse keeps its
                                        // previous value. The type assignment below then goes to
                                        // that earlier slot, which is slot 0 if no GPIB line came
                                        // before.
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (IEEE)";
                                    }

                                    // The type letter in column 5 is stored as it stands, and a
                                    // short line leaves '\0' there, which decodes to the
                                    // unknown-device name. A second M line with the same address
                                    // overwrites the earlier type.
                                    Konfiguration.Messgerät_Typ_[Konfiguration.Messgerät_Adresse] = buf[5];
                                    Konfiguration.GPIB_Gerätetyp_entschlüsseln(Konfiguration.Messgerät_Adresse);
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Messgeräte)";
                            }
                            break;

                        // 'O' = Oszilloskop
                        case 'O':                                                                                            // Oszilloskop
                            // The address character is not checked, so a line holding only "O "
                            // stores '\0'.
                            if (buf[1] == ' ')
                            {
                                // The GPIB address character goes into the next free slot, and
                                // Oszi_Anzahl_ counts the O lines read.
                                Konfiguration.Oszi_Adr_[Konfiguration.Oszi_Anzahl_]       = buf[2];                                 // GPIB-Adresse des Oszis
                                Konfiguration.Oszi_Anzahl_++;
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Oszi)";
                            }
                            break;

                        // '#' Relais nullsetzen?
                        case '#':
                            if (buf[1] == ' ')
                            {
                                // The line is recorded before the value is checked. schreiben
                                // therefore rewrites even an invalid "# x" line, as "# 0" or "# 1"
                                // with the value already in memory.
                                Konfiguration.Nullsetzen_CFG_Zeile    = i;
                                // Format "# 1" or "# 0". Only the first character after the space
                                // counts.
                                switch (buf[2])
                                {
                                    case '1':
                                        Nullsetzen = true;                                                             // Relaisgruppe nullsetzen
                                        break;

                                    case '0':
                                        Nullsetzen = false;
                                        break;

                                    default:
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Relais schalten)";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Relais schalten)";
                            }
                            break;

                        // 'L' = Firmenname
                        case 'L':
                            if (buf[1] == ' ')
                            {
                                Firmenname_CFG_Zeile     = i;
                                // Everything after "L " is the company name, spaces included and
                                // without length limit.
                                Firmenname = currentline.Substring(2);
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Firmenname)";
                            }
                            break;

                        // K = Anzahl Nachkommastellen
                        case 'K':
                            if (buf[1] == ' ')
                            {
                                // As with '#', the line is recorded before the digit is checked,
                                // so an invalid K line is still rewritten on write.
                                Nachkommastellen_CFG_Zeile = i;
                                // Format "K d", with d from 0 to 5 decimal places. The digit picks
                                // a .NET fixed-point format string, e.g. '3' gives "{0:F3}", which
                                // shows 2.5 as "2.500".
                                Nachkommastellen           = buf[2];
                                
                                switch (Nachkommastellen)
                                {
                                    case '0':
                                        MesswertFormat        = "{0:F0}";
                                        break;

                                    case '1':
                                        MesswertFormat        = "{0:F1}";
                                        break;

                                    case '2':
                                        MesswertFormat        = "{0:F2}";
                                        break;

                                    case '3':
                                        MesswertFormat        = "{0:F3}";
                                        break;
                                        
                                    case '4':
                                        MesswertFormat        = "{0:F4}";
                                        break;

                                    case '5':
                                        MesswertFormat        = "{0:F5}";
                                        break;

                                    default:
                                        // An invalid digit is stored as '-', and schreiben then
                                        // writes "K -". MesswertFormat keeps its previous value,
                                        // which is null if no valid K line came before.
                                        Nachkommastellen      = '-';
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Nachkommastellen)";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Nachkommastellen)";
                            }
                            break;

                        // "A" = Automatische Nummerierung
                        case 'A':
                            if (buf[1] ==' ')
                            {
                                // Recorded before the value check, so schreiben rewrites even an
                                // invalid A line with the value already in memory.
                                Auto_Nummerierung_CFG_Zeile       = i;

                                // Format "A 1" or "A 0".
                                switch (buf[2])
                                {
                                    case '1':
                                        Auto_Nummerierung = true;
                                        break;

                                    case '0':
                                        Auto_Nummerierung = false;
                                        break;

                                    default:
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Autonummerierung)";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Autonummerierung)";
                            }
                            break;

                        // "!" = Messgeräte freigeben
                        case '!':
                            if (buf[1] == ' ')
                            {
                                // Recorded before the value check, in the same way as the A line.
                                Messgeräte_freigeben_CFG_Zeile    = i;

                                // Format "! 1" or "! 0".
                                switch (buf[2])
                                {
                                    case '1':
                                        Konfiguration.Messgeräte_freigeben = true;
                                        break;

                                    case '0':
                                        Konfiguration.Messgeräte_freigeben = false;
                                        break;

                                    default:
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (IEEE Freigeben)";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (IEEE Freigeben)";
                            }
                            break;

                        // % = Fehlerhafte Protokolle speichern
                        case '%':
                            if (buf[1] == ' ')
                            {
                                // Example: "% 1" makes Fehlerprotokoll true. "% 2" records this
                                // line, keeps the old value and sets the error text.
                                Fehlerprotokoll_CFG_Zeile    = i;

                                switch (buf[2])
                                {
                                    case '0':
                                        // Fehlerprotokolle nicht speichern
                                        Fehlerprotokoll       = false;
                                        break;

                                    case '1':
                                        Fehlerprotokoll       = true;
                                        break;

                                    default:
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (fehlerhafte Protokolle)";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (IEEE Freigeben)";
                            }
                            break;

                        // ^ = Simulationsmodus
                        case '^':
                            // Simulation lines: "^M v" for all instruments, or "^U.n v" for USB
                            // matrix n.
                            if (buf[1] == 'M')                                                                        // ^M = Messgeaete
                            {
                                // Unlike the B, '#', A, '!' and '%' lines, this records the line
                                // number only for a valid value. After an invalid ^M line,
                                // schreiben appends a new ^M block instead of rewriting that line.
                                if (buf[2] == ' ')                                                                    // ^M 1
                                {
                                    if       (buf[3] == '1')
                                    {
                                        Konfiguration.Simulationsmodus_Messgeräte  = true;
                                        Simulationsmodus_Messgeräte_CFG_Zeile = i;
                                    }
                                    else if  (buf[3] == '0')
                                    {
                                        Konfiguration.Simulationsmodus_Messgeräte = false;
                                        Simulationsmodus_Messgeräte_CFG_Zeile = i;
                                    }
                                    else 
                                    {
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Simulation Messgeräte)";
                                    }
                                }
                                else 
                                {
                                    Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Simulation Messgeräte)";
                                }
                            }
                            else if (buf[1] == 'U')                                                                    // ^U = USB-Schaltmatrix
                            {
                                if (buf[2] == '.')                                                                     // .
                                {
                                    // buf[3] is the matrix number 1 to 8 and buf[5] is the value.
                                    // buf[4] is not checked. A number outside 1 to 8 is ignored
                                    // silently, without a syntax error.
                                    if (buf[5]  == '1')                                                                // ^U.x 1
                                    {
                                        // Example: for "^U.3 1", buf[3] is '3' and buf[5] is '1',
                                        // so Simulationsmodus_uMatrix[2] becomes true and its
                                        // record becomes this line.
                                        switch (buf[3])
                                        {
                                            case '1':
                                                Konfiguration.Simulationsmodus_uMatrix[0]                      = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0] = i;
                                                break;

                                            case '2':
                                                Konfiguration.Simulationsmodus_uMatrix[1]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1] = i;
                                                break;

                                            case '3':
                                                Konfiguration.Simulationsmodus_uMatrix[2]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[2] = i;
                                                break;

                                            case '4':
                                                Konfiguration.Simulationsmodus_uMatrix[3]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[3] = i;
                                                break;

                                            case '5':
                                                Konfiguration.Simulationsmodus_uMatrix[4]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[4] = i;
                                                break;

                                            case '6':
                                                Konfiguration.Simulationsmodus_uMatrix[5]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[5] = i;
                                                break;

                                            case '7':
                                                Konfiguration.Simulationsmodus_uMatrix[6]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[6] = i;
                                                break;

                                            case '8':
                                                Konfiguration.Simulationsmodus_uMatrix[7]                = true;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[7] = i;
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else if (buf[5] == '0')                                                            // ^U.x 0
                                    {
                                        // Same mapping as above, setting false. A matrix number
                                        // outside 1 to 8 falls through the switch and changes
                                        // nothing.
                                        switch (buf[3])
                                        {
                                            case '1':
                                                Konfiguration.Simulationsmodus_uMatrix[0]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0] = i;
                                                break;

                                            case '2':
                                                Konfiguration.Simulationsmodus_uMatrix[1]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1] = i;
                                                break;

                                            case '3':
                                                Konfiguration.Simulationsmodus_uMatrix[2]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[2] = i;
                                                break;

                                            case '4':
                                                Konfiguration.Simulationsmodus_uMatrix[3]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[3] = i;
                                                break;

                                            case '5':
                                                Konfiguration.Simulationsmodus_uMatrix[4]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[4] = i;
                                                break;

                                            case '6':
                                                Konfiguration.Simulationsmodus_uMatrix[5]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[5] = i;
                                                break;

                                            case '7':
                                                Konfiguration.Simulationsmodus_uMatrix[6]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[6] = i;
                                                break;

                                            case '8':
                                                Konfiguration.Simulationsmodus_uMatrix[7]                   = false;
                                                Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[7] = i;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // For a value other than '0' or '1', neither the flag nor
                                        // its record changes.
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Simulation uMatrix)";
                                    }
                                }
                                else
                                {
                                    Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Simulation uMatrix)";
                                }
                            }
                            else
                            {
                                // Reached for any second character other than uppercase 'M' or
                                // 'U', lowercase letters included, and for a line holding only
                                // '^'.
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Simulationsmodus)";
                            }
                            break;

                        // U = USB-Schaltmatrix
                        case 'U':
                            if (buf[1] == ' ')
                            {
                                // Matrix format: "U P.n= COMx" for the port or "U B.n= BAUD" for
                                // the baud rate. buf[2] is the kind, buf[4] the matrix number 1 to
                                // 8, and the value starts at column 7. A number outside 1 to 8 is
                                // ignored silently.
                                if (buf[5] == '=' & buf[3] == '.')
                                {
                                    // Example: "U P.3= COM7" has 'P' in column 2, '.' in column 3,
                                    // '3' in column 4 and '=' in column 5, and the port name
                                    // "COM7" starts at column 7. The kind letter must be
                                    // uppercase; 'p' takes the error branch.
                                    if (buf[2] == 'P')
                                    {
                                        switch (buf[4])
                                        {
                                            case '1':
                                                // The port is closed first, because SerialPort does
                                                // not allow PortName to be changed while it is open.
                                                // Reloading the file therefore disconnects the
                                                // matrix until other code opens it again.
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_1.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
                                                // "-" as the value means the matrix has no port. The
                                                // line number is still recorded in either case so
                                                // that schreiben can rewrite this line.
                                                if (buf[7] != '-')
                                                {
                                                    // The whole rest of the line is used, trailing
                                                    // spaces included. An empty rest, as in "U P.1= ",
                                                    // passes the '-' check because buf[7] is '\0', and
                                                    // SerialPort.PortName then throws ArgumentException
                                                    // for the empty name, which ends init.
                                                    Konfiguration.serialPort_USB_Schaltmatrix_1.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0] = i;
                                                }
                                                else                                                                    // PORTx= - not configured
                                                {
                                                    // Only the record is set here. PortName keeps its
                                                    // current value, which is the SerialPort default or
                                                    // a name from an earlier line, and schreiben later
                                                    // writes that current name onto this line.
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0] = i;
                                                }
                                                break;

                                            case '2':
                                                // Matrices 2 to 8 repeat the case for matrix 1, each
                                                // with its own port object and its own record index,
                                                // which is the matrix number minus 1.
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_2.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_2.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1] = i;
                                                }
                                                break;

                                            case '3':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_3.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2] = i;
                                                }
                                                break;

                                            case '4':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_4.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_4.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3] = i;
                                                }
                                                break;

                                            case '5':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_5.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_5.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4] = i;
                                                }
                                                break;

                                            case '6':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_6.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_6.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5] = i;
                                                }
                                                break;

                                            case '7':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_7.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_7.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6] = i;
                                                }
                                                break;

                                            case '8':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_8.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_8.PortName = currentline.Substring(7);
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7] = i;
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else if (buf[2] == 'B')
                                    {
                                        // Uses the same column layout as the port lines. For
                                        // example, "U B.2= 57600" sets matrix 2 to 57600 baud.
                                        switch (buf[4])
                                        {
                                            case '1':
                                                // Closed here too, so after a reload every matrix
                                                // named in the file ends up closed, whether its line
                                                // sets the port or the baud rate.
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_1.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
                                                if (buf[7] != '-')
                                                {
                                                    // Int32 conversion, so common rates such as 115200
                                                    // fit. Non-numeric text throws FormatException.
                                                    Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    // SerialPort.BaudRate throws
                                                    // ArgumentOutOfRangeException for 0 or a negative
                                                    // value, so "U B.1= 0" ends init at the assignment
                                                    // above, before this record is set.
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0] = i;
                                                }
                                                break;

                                            case '2':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_2.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_2.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1] = i;
                                                }
                                                break;

                                            case '3':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_3.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_3.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2] = i;
                                                }
                                                break;

                                            case '4':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_4.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_4.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3] = i;
                                                }
                                                break;

                                            case '5':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_5.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_5.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4] = i;
                                                }
                                                break;

                                            case '6':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_6.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_6.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5] = i;
                                                }
                                                break;

                                            case '7':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_7.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_7.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6] = i;
                                                }
                                                break;

                                            case '8':
                                                if (Konfiguration.serialPort_USB_Schaltmatrix_8.IsOpen) Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
                                                if (buf[7] != '-')
                                                {
                                                    Konfiguration.serialPort_USB_Schaltmatrix_8.BaudRate = Convert.ToInt32(currentline.Substring(7));
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7] = i;
                                                }
                                                else
                                                {
                                                    Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7] = i;
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // A kind letter other than uppercase 'P' or 'B' sets the
                                        // error text but records nothing.
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (USB-Schaltmatrix)";
                                    }
                                }
                                else
                                {
                                    // Reached when column 3 is not '.' or column 5 is not '='.
                                    Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (USB-Schaltmatrix)";
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (USB-Matrix)";
                            }
                            break;

                        case 'W':                                                                                      // Wartezeit nach Nullsetzen der Relais
                            // Format "W n". The value is converted twice: once for the check and
                            // once to store it. Non-numeric text throws instead of reporting a
                            // syntax error. The value must fit in Int16, so it must be 32767 or
                            // less.
                            if (buf[1] == ' ' && Convert.ToInt16(currentline.Substring(2)) >= 0 )
                            {
                                // Example: "W 500" passes the check and stores 500. "W -5" parses
                                // to -5, fails the check and only sets the error text. "W 40000"
                                // throws OverflowException, and the empty rest of "W " throws
                                // FormatException. A line holding only "W" fails at buf[1], and
                                // because of && nothing is converted.
                                Konfiguration.Wartezeit_Nullsetzen_CFG_Zeile    = i;
                                Konfiguration.Wartezeit_Nullsetzen              = Convert.ToInt16(currentline.Substring(2));
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration (Wartezeit)";
                            }
                            break;

                        case 'Z':                                                                                      // Erweiterte Prüfzeiterfassung für nachgeschaltete Protokoll-Erzeugung aktivieren
                            // The line number is recorded before the syntax check, so even a
                            // malformed Z line is replaced with "Z 0" or "Z 1" on write.
                            Prüfzeiterfassung_CFG_Zeile = i;
                            if (buf[1] == ' ')
                            {
                                switch (buf[2])
                                {
                                    case '1':
                                        Prüfzeiterfassung = true;
                                        break;

                                    case '0':
                                        Prüfzeiterfassung = false;
                                        break;

                                    default:
                                        Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration";
                                        break;
                                }
                            }
                            else
                            {
                                Fehlermeldung.err_SyntaxKonfiguration = "Syntax-Fehler in der Systemkonfiguration";
                            }
                            break;

                        // The version line is skipped on read, and schreiben never writes it.
                        case 'V':                                                                                     // Versionsnummer der Software
                            break;

                        default:
                            break;
                    }

                    // The StringReader is closed by hand. The StreamReader is closed again by the
                    // using block, and a second close has no effect.
                    str.Close();                                                                                       // Zeilenbearbeitung beenden
                }
                sr.Close();
            }
        }

        // Schreiben CFG
        public static void schreiben(String CFG_Dateiname)
        {
            // schreiben never updates the _CFG_Zeile records, so an appended block keeps record 0
            // until init reads the file again. Calling schreiben twice without init in between
            // appends the same blocks twice. The order is fixed: single settings, matrices, '#',
            // W, USB devices, then RS232 devices.
            TextDatei Datei = new TextDatei();

            // Testsystem-Hardware
            if (Konfiguration.TestsystemHardware_CFG_Zeile > 0)
            {
                // Example: with TestsystemHardware true and record 4, this passes 4 and "HU" to
                // WriteLine. Every WriteLine call in this method passes true as its last argument.
                if (TestsystemHardware) Datei.WriteLine(CFG_Dateiname, Konfiguration.TestsystemHardware_CFG_Zeile, "HU", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.TestsystemHardware_CFG_Zeile, "HP", true);
            }
            else
            {
                // Each appended block starts with "\r\n". That ends a last line with no line break
                // and leaves an empty line before the comment.
                Datei.Append(CFG_Dateiname, "\r\n/ Testsystem-Hardware\r\n");
                if (TestsystemHardware) Datei.Append(CFG_Dateiname, "HU\r\n");
                else                    Datei.Append(CFG_Dateiname, "HP\r\n");
            }

            // Simulationsmodus Messgeräte
            if (Konfiguration.Simulationsmodus_Messgeräte_CFG_Zeile > 0)
            {
                if (Konfiguration.Simulationsmodus_Messgeräte) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_Messgeräte_CFG_Zeile, "^M 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_Messgeräte_CFG_Zeile, "^M 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Simulatiosmodus Messgeraete\r\n");
                if (Konfiguration.Simulationsmodus_Messgeräte) Datei.Append(CFG_Dateiname, "^M 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "^M 0\r\n");
            }

            // Messgeräte freigeben
            if (Konfiguration.Messgeräte_freigeben_CFG_Zeile > 0)
            {
                if (Konfiguration.Messgeräte_freigeben) Datei.WriteLine(CFG_Dateiname, Konfiguration.Messgeräte_freigeben_CFG_Zeile, "! 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Messgeräte_freigeben_CFG_Zeile, "! 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Messgeraete freigeben\r\n");
                if (Konfiguration.Messgeräte_freigeben) Datei.Append(CFG_Dateiname, "! 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "! 0\r\n");
            }

            // Barcode scannen erzwingen
            if (Konfiguration.Barcode_scannen_CFG_Zeile > 0)
            {
                // A B line that init recorded despite a bad value is rewritten here as "B 0" or "B
                // 1", using the value in memory.
                if (Konfiguration.Barcode_scannen) Datei.WriteLine(CFG_Dateiname, Konfiguration.Barcode_scannen_CFG_Zeile, "B 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Barcode_scannen_CFG_Zeile, "B 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Barcode scannen erzwingen\r\n");
                if (Konfiguration.Barcode_scannen) Datei.Append(CFG_Dateiname, "B 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "B 0\r\n");
            }

            // Automatische Nummerierung
            if (Konfiguration.Auto_Nummerierung_CFG_Zeile > 0)
            {
                if (Konfiguration.Auto_Nummerierung) Datei.WriteLine(CFG_Dateiname, Konfiguration.Auto_Nummerierung_CFG_Zeile, "A 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Auto_Nummerierung_CFG_Zeile, "A 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Automatische Nummerierung\r\n");
                if (Konfiguration.Auto_Nummerierung) Datei.Append(CFG_Dateiname, "A 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "A 0\r\n");
            }

            // Fehlerhaftes Protokoll speichern?
            if (Konfiguration.Fehlerprotokoll_CFG_Zeile > 0)
            {
                if (Konfiguration.Fehlerprotokoll) Datei.WriteLine(CFG_Dateiname, Konfiguration.Fehlerprotokoll_CFG_Zeile, "% 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Fehlerprotokoll_CFG_Zeile, "% 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Fehlerhaftes Protokoll speichern\r\n");
                if (Konfiguration.Fehlerprotokoll) Datei.Append(CFG_Dateiname, "% 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "% 0\r\n");
            }

            // Prüfzeiterfassung
            if (Konfiguration.Prüfzeiterfassung_CFG_Zeile > 0)
            {
                if (Konfiguration.Prüfzeiterfassung) Datei.WriteLine(CFG_Dateiname, Konfiguration.Prüfzeiterfassung_CFG_Zeile, "Z 1", true);
                else                    Datei.WriteLine(CFG_Dateiname, Konfiguration.Prüfzeiterfassung_CFG_Zeile, "Z 0", true);
            }
            else
            {
                Datei.Append(CFG_Dateiname, "\r\n/ Erweiterte Prüfzeiterfassung\r\n");
                if (Konfiguration.Prüfzeiterfassung) Datei.Append(CFG_Dateiname, "Z 1\r\n");
                else                    Datei.Append(CFG_Dateiname, "Z 0\r\n");
            }

            // Anzahl der Nachkommastellen
            if(Konfiguration.Nachkommastellen_CFG_Zeile > 0)
            {
                // The digit is written as stored, so a '-' from an invalid K line is written as "K
                // -". On the next read that line gives a syntax error again.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.Nachkommastellen_CFG_Zeile, "K " + Convert.ToString(Konfiguration.Nachkommastellen), true);
            }
            else if (Konfiguration.Nachkommastellen != (char)0)                                               // ohne K-Zeile gelesen: kein "K \0" anhängen
            {
                // Example: if '3' is kept from an earlier file and this file has no K line, the
                // appended block is the comment line followed by "K 3".
                Datei.Append(CFG_Dateiname, "\r\n/ Anzahl der Nachkommastellen\r\nK " + Convert.ToString(Konfiguration.Nachkommastellen) + "\r\n");
            }

            // Darzustellender Firmenname
            if(Konfiguration.Firmenname_CFG_Zeile > 0)
            {
                // A null Firmenname is joined as empty, which gives "L ". init reads that line
                // back as an empty company name.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.Firmenname_CFG_Zeile, "L " + Konfiguration.Firmenname, true);
            }
            else
            {
                // A null Firmenname is joined as an empty string, which gives the line "L ".
                Datei.Append(CFG_Dateiname, "\r\n/ Darzustellender Firmenname\r\nL " + Konfiguration.Firmenname + "\r\n");
            }

            // USB-Schaltmatrix - Port 1
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0] > 0) & (Konfiguration.Simulationsmodus_uMatrix[0] == false))
            {
                // Written as "U P.1= COM5", with the value at column 7, which is where init reads
                // it.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[0], "U P.1= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_1.PortName), true);
            }
            // Existing lines are rewritten, and nothing is appended for a matrix without a U line.
            // When the matrix is simulated, no WriteLine call is made for its port line or its
            // baud line.
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0] > 0 ) & (Konfiguration.Simulationsmodus_uMatrix[0] == false))
            {
                // BaudRate is written as a decimal number, for example "U B.1= 9600" for the
                // SerialPort default. init reads it back with Convert.ToInt32 from column 7.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[0], "U B.1= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate), true);
            }

            // A missing ^U line is not appended either, so simulation for a matrix can only be
            // switched where the file already has the line.
            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0] > 0)
            {
                // Writes the value in column 5, the layout init expects.
                if (Simulationsmodus_uMatrix[0] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0], "^U.1 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[0], "^U.1 0", true);
            }

            // USB-Schaltmatrix - Port 2
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1] > 0) & (Konfiguration.Simulationsmodus_uMatrix[1] == false))
            {
                // Matrices 2 to 8 follow the same three steps as matrix 1. Each uses its own port
                // object, its own index (the matrix number minus 1) and its own number in the
                // written text.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[1], "U P.2= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_2.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1] > 0) & (Konfiguration.Simulationsmodus_uMatrix[1] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[1], "U B.2= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_2.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1] > 0)
            {
                if (Simulationsmodus_uMatrix[1] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1], "^U.2 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[1], "^U.2 0", true);
            }

            // USB-Schaltmatrix - Port 3
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2] > 0) & (Konfiguration.Simulationsmodus_uMatrix[2] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[2], "U P.3= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_3.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2] > 0) & (Konfiguration.Simulationsmodus_uMatrix[2] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[2], "U B.3= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_3.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[2] > 0)
            {
                if (Simulationsmodus_uMatrix[2] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[2], "^U.3 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[2], "^U.3 0", true);
            }

            // USB-Schaltmatrix - Port 4
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3] > 0) & (Konfiguration.Simulationsmodus_uMatrix[3] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[3], "U P.4= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_4.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3] > 0) & (Konfiguration.Simulationsmodus_uMatrix[3] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[3], "U B.4= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_4.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[3] > 0)
            {
                if (Simulationsmodus_uMatrix[3] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[3], "^U.4 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[3], "^U.4 0", true);
            }

            // USB-Schaltmatrix - Port 5
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4] > 0) & (Konfiguration.Simulationsmodus_uMatrix[4] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[4], "U P.5= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_5.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4] > 0) & (Konfiguration.Simulationsmodus_uMatrix[4] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[4], "U B.5= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_5.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[4] > 0)
            {
                if (Simulationsmodus_uMatrix[4] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[4], "^U.5 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[4], "^U.5 0", true);
            }

            // USB-Schaltmatrix - Port 6
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5] > 0) & (Konfiguration.Simulationsmodus_uMatrix[5] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[5], "U P.6= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_6.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5] > 0) & (Konfiguration.Simulationsmodus_uMatrix[5] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[5], "U B.6= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_6.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[5] > 0)
            {
                if (Simulationsmodus_uMatrix[5] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[5], "^U.6 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[5], "^U.6 0", true);
            }// USB-Schaltmatrix - Port 7
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6] > 0) & (Konfiguration.Simulationsmodus_uMatrix[6] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[6], "U P.7= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_7.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6] > 0) & (Konfiguration.Simulationsmodus_uMatrix[6] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[6], "U B.7= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_7.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[6] > 0)
            {
                if (Simulationsmodus_uMatrix[6] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[6], "^U.7 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[6], "^U.7 0", true);
            }

            // USB-Schaltmatrix - Port 8
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7] > 0) & (Konfiguration.Simulationsmodus_uMatrix[7] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile[7], "U P.8= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_8.PortName), true);
            }
            if ((Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7] > 0) & (Konfiguration.Simulationsmodus_uMatrix[7] == false))
            {
                Datei.WriteLine(CFG_Dateiname, Konfiguration.arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile[7], "U B.8= " + Convert.ToString(Konfiguration.serialPort_USB_Schaltmatrix_8.BaudRate), true);
            }

            if (Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[7] > 0)
            {
                if (Simulationsmodus_uMatrix[7] == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[7], "^U.8 1", true);
                else Datei.WriteLine(CFG_Dateiname, Konfiguration.Simulationsmodus_uMatrix_CFG_Zeile[7], "^U.8 0", true);
            }



            // Relaisgruppe nullsetzen?
            if (Konfiguration.Nullsetzen_CFG_Zeile > 0)
            {
                // Unlike the blocks above, the comment and the value are appended in a single
                // call.
                if (Konfiguration.Nullsetzen == true) Datei.WriteLine(CFG_Dateiname, Konfiguration.Nullsetzen_CFG_Zeile, "# 1", true);
                else                                  Datei.WriteLine(CFG_Dateiname, Konfiguration.Nullsetzen_CFG_Zeile, "# 0", true);
            }
            else
            {
                if (Konfiguration.Nullsetzen == true) Datei.Append(CFG_Dateiname, "\r\n/ Relaisgruppe nullsetzen\r\n# 1\r\n");
                else                                  Datei.Append(CFG_Dateiname, "\r\n/ Relaisgruppe nullsetzen\r\n# 0\r\n");
            }

            // Wartezeit nach Nullsetzen der Relais
            if (Konfiguration.Wartezeit_Nullsetzen_CFG_Zeile > 0)
            {
                // Written back as "W n", and init reads the same form.
                Datei.WriteLine(CFG_Dateiname, Konfiguration.Wartezeit_Nullsetzen_CFG_Zeile, "W " + Convert.ToString(Konfiguration.Wartezeit_Nullsetzen), true);
            }
            else
            {
                // Example: with Wartezeit_Nullsetzen 200 and no W line, this appends a comment
                // line and "W 200".
                Datei.Append(CFG_Dateiname, "\r\n/ Wartezeit Nullsetzen\r\nW " + Convert.ToString(Konfiguration.Wartezeit_Nullsetzen) + "\r\n");
            }

            // USB-Messgeräte
            for (int i = 0; i < 4; i++)
            {
                // A slot with a line is rewritten as "M U.n= X". Without a line, slots 1 to 3 are
                // appended without a trailing line break, and the next block's leading "\r\n" ends
                // that line. The last slot adds "\r\n\r\n" itself. Example for slot 0 with type
                // "-": "\r\n/ USB-Messgeraet Nr 1\r\nM U.1= -".
                if (Konfiguration.USB_Messgerät_Typ_CFG_Zeile[i] > 0)
                {
                    Datei.WriteLine(CFG_Dateiname, Konfiguration.USB_Messgerät_Typ_CFG_Zeile[i], "M U." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.USB_Messgerät_Typ_[i]), true);
                }
                else if (i == 3)
                {
                    Datei.Append(CFG_Dateiname, "\r\n/ USB-Messgeraet Nr " + Convert.ToString(i + 1) + "\r\nM U." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.USB_Messgerät_Typ_[i]) + "\r\n\r\n");
                }
                else if (i < 3)
                {
                    Datei.Append(CFG_Dateiname, "\r\n/ USB-Messgeraet Nr " + Convert.ToString(i + 1) + "\r\nM U." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.USB_Messgerät_Typ_[i]));
                }
            }

            // RS232-Messgeräte - Portname
            for (int i = 0; i < 4; i++)
            {
                // For a device without a port line, both its port line and its baud line are
                // appended here. That is why the baud loop below only rewrites lines that already
                // exist. The port text is written right after "t ", so a stored "com3" rebuilds "M
                // R.n= t com3".
                if (Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[i] > 0)
                {
                    // With a null or empty port name, the text ends with the space after the type,
                    // for example "M R.2= - ". init reads that as a '-' device with no marker.
                    Datei.WriteLine(CFG_Dateiname, Konfiguration.RS232_Messgerät_Portname_CFG_Zeile[i], "M R." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.RS232_Messgerätetyp_[i]) + " " + Konfiguration.RS232_Messgerät_Portname_[i], true);
                }
                else
                {
                    // The appended port line uses whatever port text is in memory. For a type
                    // other than '-' with a null port, the line becomes "M R.n= t ". init reads
                    // that without a 'c' marker and records nothing, so the next schreiben appends
                    // the pair again.
                    Datei.Append(CFG_Dateiname, "\r\n/ RS232-Messgeraet Nr " + Convert.ToString(i + 1) + " - Portname\r\nM R." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.RS232_Messgerätetyp_[i]) + " " + Konfiguration.RS232_Messgerät_Portname_[i] + "\r\n");
                    // A "b" followed by the rate is the form init reads from column 9 on. For a
                    // device with type '-' the rate is 0, which gives "b0".
                    Datei.Append(CFG_Dateiname, "/ RS232-Messgeraet Nr " + Convert.ToString(i + 1) + " - Baudrate\r\nM R." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.RS232_Messgerätetyp_[i]) + " b" +  Convert.ToString(Konfiguration.RS232_Messgerät_Baudrate_[i]) + "\r\n");
                }
            }

            // RS232-Messgeräte - Baudrate
            for (int i = 0; i < 4; i++)
            {
                // Only existing baud lines are rewritten here. Missing ones were appended in the
                // loop above together with the port line.
                if (Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[i] > 0)
                {
                    // Example: slot index 2 with type 'L' and 19200 baud writes "M R.3= L b19200",
                    // and init reads the rate back from column 10.
                    Datei.WriteLine(CFG_Dateiname, Konfiguration.RS232_Messgerät_Baudrate_CFG_Zeile[i], "M R." + Convert.ToString(i + 1) + "= " + Convert.ToString(Konfiguration.RS232_Messgerätetyp_[i]) + " b" + Convert.ToString(Konfiguration.RS232_Messgerät_Baudrate_[i]), true);
                }
            }
        }


        // USB-Gerätetyp entschlüsseln
        public static void USB_Gerätetyp_entschlüsseln(int GeräteNr)
        {
            // Matching compares the whole string and is case-sensitive, so "a", or "A " with a
            // trailing space from the file, takes the default branch. A null type also takes the
            // default branch, because a string switch compares by value.
            switch (Konfiguration.USB_Messgerät_Typ_[GeräteNr])
            {
                case "A":
                    // Example: slot index 1 gives "USBInstrument2". Types "A" and "V" build the
                    // same resource and differ only in the display name.
                    USB_Messgerät_Resource_[GeräteNr] = "USBInstrument"  + Convert.ToString(GeräteNr + 1);
                    Konfiguration.USB_Messgerät_Name_[GeräteNr] = "Agilent 34405A";
                    break;

                case "V":
                    USB_Messgerät_Resource_[GeräteNr] = "USBInstrument"  + Convert.ToString(GeräteNr + 1);
                    Konfiguration.USB_Messgerät_Name_[GeräteNr] = "VisaFormattedIO488";
                    break;

                case "-":
                    USB_Messgerät_Resource_[GeräteNr] = null;
                    Konfiguration.USB_Messgerät_Name_[GeräteNr] = "kein Messgerät konfiguriert";
                    break;

                default:
                    // An unknown type gets a null resource, the same as "-", but a different name.
                    USB_Messgerät_Resource_[GeräteNr] = null;
                    Konfiguration.USB_Messgerät_Name_[GeräteNr] = "unbekanntes Messgerät";
                    break;
            }
        }


        // RS232-Gerätetyp entschlüsseln
        public static void RS232_Gerätetyp_entschlüsseln(int GeräteNr)
        {
            // init calls this for each M R line before the port or baud part is applied. Matching
            // on the type character is case-sensitive, so lowercase letters reach the default
            // branch. Only '-' changes the port name and baud rate; every other case keeps them.
            switch (Konfiguration.RS232_Messgerätetyp_[GeräteNr])
            {
                case 'G':                                                                                              // Fluke FLUKE 45
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "Fluke FLUKE 45";
                    // Example: slot index 0 gives "ASRLInstrument1". All six known letters build
                    // the resource this way and differ only in the name.
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case 'L':                                                                                              // Keithley 2000
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "Keithley DMM 2000";
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case 'S':                                                                                              // Hameg HM7044
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "Hameg HM7044";
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case 'T':                                                                                              // Hameg HM8012
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "Hameg HM8012";
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case 'U':                                                                                              // Hameg HMP2030
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "Hameg HMP2030";
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case 'V':                                                                                              // UNI-T UT61D 
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "UNI-T UT61D";
                    RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;

                case '-':
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "kein Messgerät konfiguriert";
                    // An empty port name. With '-', schreiben writes the port line as "M R.n= - "
                    // followed by nothing.
                    Konfiguration.RS232_Messgerät_Portname_[GeräteNr] = "";
                    Konfiguration.RS232_Messgerät_Baudrate_[GeräteNr] = 0;
                    Konfiguration.RS232_Messgerät_Resource_[GeräteNr] = null;
                    break;

                // -------- neues unbekanntes Messgerät registriert ---------
                default: 
                    // Unlike the USB decoder, an unknown RS232 type still gets a resource string,
                    // built from the slot number as for known types.
                    Konfiguration.RS232_Messgerätename_[GeräteNr] = "unbekanntes Gerät";
                    Konfiguration.RS232_Messgerät_Resource_[GeräteNr] = "ASRLInstrument" + (GeräteNr + 1);
                    break;
            }
        }


        // GPIB-Gerätetyp entschlüsseln
        public static void GPIB_Gerätetyp_entschlüsseln(int GeräteNr)
        {
            // Maps a GPIB type letter to a display name for the given address slot, 0 to 15. Only
            // the name changes, because GPIB slots have no resource field. Fourteen uppercase
            // letters are known, A to O without J; lowercase letters, J, '-' and '\0' give the
            // unknown-device name.
            switch (Konfiguration.Messgerät_Typ_[GeräteNr])
            {
                case 'A':                                                                                              // Hameg HM 8112
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Hameg HM 8112";
                    break;

                case 'B':                                                                                              // Keithley 199
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Keithley DMM 199";
                    break;

                case 'C':                                                                                              // Philips PM 2534
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Philips PM 2534";
                    break;

                case 'D':                                                                                              // Wavetek DMM 25
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Wavetek DMM 25";
                    break;

                case 'E':                                                                                              // Iwatsu VOAC 7412
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Iwatsu VOAC 7412";
                    break;

                case 'F':                                                                                              // Hameg HM x0x
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Hameg HM x0x";
                    break;

                case 'G':                                                                                              // Fluke FLUKE 45
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Fluke FLUKE 45";
                    break;

                case 'H':                                                                                              // Hameg HM 8142/8143
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Hameg HM 8142/8143";
                    break;

                case 'I':                                                                                              // Rohde+Schwarz URE 3
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Rohde+Schwarz URE 3";
                    break;

                case 'K':                                                                                              // Hameg HM 8122
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Hameg HM 8122";
                    break;

                case 'L':                                                                                              // Keithley 2000
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Keithley DMM 2000";

                    break;
                case 'M':                                                                                              // OR-X Modell 402
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "OR-X Modell 402";
                    break;

                case 'N':                                                                                              // Hameg HM 8130-1/8150
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Hameg HM 8130/8150";
                    break;

                case 'O':                                                                                              // Wayne-Ken AP 6050 A
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "Wayne-Ken AP 6050 A";
                    break;

                // -------- neues unbekanntes Messgerät registriert ---------
                default:
                    Konfiguration.Messgerät_Name_[GeräteNr]    = "unbekanntes Messgerät";
                    break;
            }
        }
    }
}
