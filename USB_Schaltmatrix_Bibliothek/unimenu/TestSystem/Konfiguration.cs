/*
 * Loads a line-oriented configuration text file into public static fields and writes those fields
 * back to the same file. init resets the device tables and the line-number trackers, then reads
 * the file line by line and dispatches on the first character: a key letter, a space, then a
 * value. Lines starting with any other character are skipped, including the '/' header lines that
 * schreiben writes. For every key it finds, init stores the key's 1-based line number in a
 * matching *_CFG_Zeile field. schreiben relies on init having run on the same file first: a key
 * with a recorded number is passed to TextDatei.WriteLine with that number, and a key without one
 * is appended under a '/' header.
 */
using System;
using System.IO;
using System.IO.Ports;
using USB_Schaltmatrix_Bibliothek;

namespace unimenu.TestSystem
{
    /// <summary>
    /// All state lives in public static fields, so each call to init overwrites the same values
    /// that any other caller reads.
    /// </summary>
    public static class Konfiguration
    {
        // ------------------------------
        // Systemkonfiguration
        // ------------------------------

        public enum enum_CFG_Zeile
        {
            /// <summary>
            /// init and schreiben do not use these members; they keep their line numbers in the
            /// separate *_CFG_Zeile fields instead.
            /// </summary>
            RS232_Messgerät1_Name,
            RS232_Messgerät2_Name,
            RS232_Messgerät3_Name,
            RS232_Messgerät4_Name,
            RS232_Messgerät1_Portname,
            RS232_Messgerät2_Portname,
            RS232_Messgerät3_Portname,
            RS232_Messgerät4_Portname,
            RS232_Messgerät1_Baudrate,
            RS232_Messgerät2_Baudrate,
            RS232_Messgerät3_Baudrate,
            RS232_Messgerät4_Baudrate,
            USB_Messgerät1_Typ,
            USB_Messgerät2_Typ,
            USB_Messgerät3_Typ,
            USB_Messgerät4_Typ,
            serialPort_USB_Schaltmatrix_PortName,
            serialPort_USB_Schaltmatrix_BaudRate,
            Barcode_scannen,
            Nachkommastellen,
            Nullsetzen,
            Wartezeit_Nullsetzen,
            Prüfzeiterfassung,
            Auto_Nummerierung,
            Messgeräte_freigeben,
            Fehlerprotokoll,
            Firmenname
        }

        public static int[] arr_CFG_Zeile_Nr = new int[26];

        /// <summary>
        /// Address taken from the third character of an "M x" line, mapped from the hex digit
        /// '1'..'F' to 1..15. A character outside that set leaves the previous value in place,
        /// which is 0 before the first such line.
        /// </summary>
        public static int Messgerät_Adresse;

        /// <summary>
        /// Indexed by Messgerät_Adresse, so "M x" lines fill slots 1..15. Each slot holds the type
        /// letter found at index 5 of its line, and init does not reset this array.
        /// </summary>
        public static char[] Messgerät_Typ_ = new char[16];

        /// <summary>
        /// Display names for the same addresses. init sets all 16 entries to the "not configured"
        /// text before parsing, then each "M x" line overwrites the entry for its address with the
        /// name for its type letter.
        /// </summary>
        public static string[] Messgerät_Name_ = new string[16];

        /// <summary>
        /// Holds the third character of each "O" line in file order. Only the first Oszi_Anzahl_
        /// entries belong to the current file.
        /// </summary>
        public static char[] Oszi_Adr_ = new char[16];

        /// <summary>
        /// Number of "O" lines read, reset to 0 by init. It is also the index that the next "O"
        /// line writes to.
        /// </summary>
        public static int Oszi_Anzahl_ = 0;

        // ------------------
        // Dialogformatierung
        // ------------------

        public static bool Barcode_scannen;

        /// <summary>
        /// The digit character from a "K" line, '0' to '5'; any other character is replaced by '-'.
        /// Before any "K" line is read it holds (char)0, which schreiben treats as "nothing to
        /// append".
        /// </summary>
        public static char Nachkommastellen;

        /// <summary>
        /// Composite format string chosen from Nachkommastellen. For example, "K 2" gives
        /// "{0:#0.00}", and String.Format with 3.14159 then yields "3.14". An out-of-range digit
        /// leaves the previous format in place, and the field is null until a valid "K" line is
        /// read.
        /// </summary>
        public static string MesswertFormat;

        public static bool Nullsetzen;

        /// <summary>
        /// Value from a "W n" line. It must parse as a non-negative Int16, so it lies in 0..32767.
        /// </summary>
        public static int Wartezeit_Nullsetzen;

        public static bool Prüfzeiterfassung;

        public static bool Auto_Nummerierung;

        public static bool Messgeräte_freigeben;

        public static bool Fehlerprotokoll;

        /// <summary>
        /// Everything after "L " on its line, inner spaces included. The field is null until an "L"
        /// line is read.
        /// </summary>
        public static string Firmenname;

        // -----------------------------------
        // Konfiguration des Messgeräte-Ports
        // -----------------------------------

        public static SerialPort serialPort_RS232_Messgerät_1 = new SerialPort();

        public static SerialPort serialPort_RS232_Messgerät_2 = new SerialPort();

        public static SerialPort serialPort_RS232_Messgerät_3 = new SerialPort();

        public static SerialPort serialPort_RS232_Messgerät_4 = new SerialPort();

        /// <summary>
        /// Display names per RS232 slot, where index = device number minus 1.
        /// RS232_Gerätetyp_entschlüsseln fills them from the type letter.
        /// </summary>
        public static string[] RS232_Messgerätename_ = new string[4];

        /// <summary>
        /// Text after the type letter on an "M R.n" port line, e.g. "COM1" from "M R.1= G COM1". It
        /// is cleared to "" when the slot's type is decoded as '-'.
        /// </summary>
        public static string[] RS232_Messgerät_Portname_ = new string[4];

        /// <summary>
        /// Type letter at index 7 of an "M R.n" line. init sets all four entries to '-'.
        /// </summary>
        public static char[] RS232_Messgerätetyp_ = new char[4];

        /// <summary>
        /// Baud rate from an "M R.n= t bBAUD" line. It is set to 0 when the slot's type is decoded
        /// as '-'.
        /// </summary>
        public static int[] RS232_Messgerät_Baudrate_ = new int[4];

        public static string[] USB_Messgerät_Name_ = new string[4];

        /// <summary>
        /// Resource string per USB slot. Only type 'A' yields a string; '-' and unknown letters
        /// leave it null.
        /// </summary>
        public static string[] USB_Messgerät_Resource_ = new string[4];

        /// <summary>
        /// Type letter read from position 7 of an "M U.n" line. init sets all four entries to '-'
        /// and decodes them, which also resets the names and resources.
        /// </summary>
        public static char[] USB_Messgerät_Typ_ = new char[4];

        public static string CFG_Dateiname;

        /// <summary>
        /// The matrix port object is configured in place by "U" lines rather than through separate
        /// fields. init closes it before it applies any setting.
        /// </summary>
        public static SerialPort serialPort_USB_Schaltmatrix = new SerialPort();

        public static char Befehlsende = '\r';

        public static char Protokollende = '\u000C';

        // --------------------
        // Methoden, Funktionen
        // --------------------

        public static void init(string CFG_Datei)
        {
            // Names, line numbers and the oscilloscope count are reset so that a second call
            // starts from an empty state.
            // The flag values themselves are not reset, so a key missing from the file keeps
            // whatever value it had before.
            for (int i = 0; i <= 15; i++)
            {
                // There are 16 address slots, 0..15, although "M x" lines only reach 1..15.
                Messgerät_Name_[i] = "kein Messgerät konfiguriert";
            }
            // Four RS232 slots, with type '-' marking an empty one. RS232_Gerätetyp_entschlüsseln
            // is not called here, so port names and baud rates from an earlier call remain until a
            // matching "M R.n" line replaces them.
            for (int i = 0; i <= 3; i++)
            {
                RS232_Messgerätetyp_[i] = '-';
                RS232_Messgerätename_[i] = "kein Messgerät konfiguriert";

                // A line number of 0 means the key was not in the file. That makes schreiben
                // append the key instead of passing a line number.
                RS232_Messgerät_Portname_CFG_Zeile[i] = 0;
                RS232_Messgerät_Baudrate_CFG_Zeile[i] = 0;
            }
            for (int i = 0; i <= 3; i++)
            {
                USB_Messgerät_Typ_[i] = '-';
                // Decoding '-' sets each USB name to the "not configured" text and each resource
                // to null.
                USB_Gerätetyp_entschlüsseln(i);

                USB_Messgerät_Typ_CFG_Zeile[i] = 0;
            }

            serialPort_USB_Schaltmatrix_PortName_CFG_Zeile = 0;
            serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile = 0;
            Barcode_scannen_CFG_Zeile = 0;
            Nachkommastellen_CFG_Zeile = 0;
            Nullsetzen_CFG_Zeile = 0;
            Wartezeit_Nullsetzen_CFG_Zeile = 0;
            Auto_Nummerierung_CFG_Zeile = 0;
            Messgeräte_freigeben_CFG_Zeile = 0;
            Fehlerprotokoll_CFG_Zeile = 0;
            Firmenname_CFG_Zeile = 0;
            Prüfzeiterfassung_CFG_Zeile = 0;
            // Oszi_Adr_ entries are not cleared; the count alone marks how many of them are valid.
            Oszi_Anzahl_ = 0;

            // File.OpenText throws if the file cannot be opened. The resets above have already
            // happened by then, so the fields are left in their reset state.
            using (StreamReader sr = File.OpenText(CFG_Datei))
            {
                string s;
                // The counter starts at 0 and is incremented before each line is handled. The
                // first line is therefore number 1, and 0 stays free to mean "not found".
                int Zeilennummer = 0;

                while ((s = sr.ReadLine()) != null)
                {
                    Zeilennummer++;

                    // Copies at most the first 60 characters of the line into a fresh array.
                    // Positions past the end of a short line stay '\0', so index tests on short
                    // lines compare against '\0' instead of throwing. For example, "B 1" gives
                    // [0]='B', [1]=' ', [2]='1', and [3..59]='\0'.
                    char[] schlüsselbuchstabe = new char[60];
                    StringReader st1 = new StringReader(s);
                    st1.Read(schlüsselbuchstabe, 0, 60);

                    int RS232_GerätNr, USB_GerätNr;

                    // Any first character without a case, including '/' header lines and empty
                    // lines, skips the line entirely.
                    switch (schlüsselbuchstabe[0])
                    {
                        // ------
                        // Barcode
                        // -------
                        case 'B':
                            // Flag lines have the form "B 1" or "B 0". The line number is recorded
                            // as soon as the space matches, but a third character other than '0'
                            // or '1' leaves the flag unchanged.
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Barcode_scannen_CFG_Zeile = Zeilennummer;

                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Barcode_scannen = true;
                                        break;
                                    case '0':
                                        Barcode_scannen = false;
                                        break;
                                }
                            }
                            break;

                        // ----------
                        // Relaisgruppe nullsetzen
                        // ----------
                        case '#':
                            // Same "x 1"/"x 0" form as the barcode key: "# 1" switches the flag on
                            // and "# 0" switches it off.
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Nullsetzen_CFG_Zeile = Zeilennummer;

                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Nullsetzen = true;
                                        break;
                                    case '0':
                                        Nullsetzen = false;
                                        break;
                                }
                            }
                            break;

                        // -----------------------
                        // Automatische Nummerierung
                        // -----------------------
                        case 'A':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Auto_Nummerierung_CFG_Zeile = Zeilennummer;

                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Auto_Nummerierung = true;
                                        break;
                                    case '0':
                                        Auto_Nummerierung = false;
                                        break;
                                }
                            }
                            break;

                        // ----------------------
                        // Messgeräte freigeben
                        // ----------------------
                        case '!':
                            // Same form as the other flags, using '!' as the key character.
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Messgeräte_freigeben_CFG_Zeile = Zeilennummer;

                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Messgeräte_freigeben = true;
                                        break;
                                    case '0':
                                        Messgeräte_freigeben = false;
                                        break;
                                }
                            }
                            break;

                        // -----------------------
                        // Fehlerhaftes Protokoll
                        // -----------------------
                        case '%':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Fehlerprotokoll_CFG_Zeile = Zeilennummer;

                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Fehlerprotokoll = true;
                                        break;
                                    case '0':
                                        Fehlerprotokoll = false;
                                        break;
                                }
                            }
                            break;

                        // --------------------
                        // Prüfzeiterfassung
                        // --------------------
                        case 'Z':
                            // Unlike the other flag keys, the line number is recorded before the
                            // space is checked. Any line starting with 'Z' therefore counts as
                            // found, even when its value is not read.
                            Prüfzeiterfassung_CFG_Zeile = Zeilennummer;

                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                switch (schlüsselbuchstabe[2])
                                {
                                    case '1':
                                        Prüfzeiterfassung = true;
                                        break;
                                    case '0':
                                        Prüfzeiterfassung = false;
                                        break;
                                }
                            }
                            break;

                        // ---------------------
                        // Nachkommastellen
                        // ---------------------
                        case 'K':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Nachkommastellen_CFG_Zeile = Zeilennummer;

                                // The raw character is stored first and is only replaced by '-' in
                                // the default branch. For example, "K 7" sets Nachkommastellen to
                                // '-', leaves MesswertFormat unchanged, and schreiben later writes
                                // "K -".
                                Nachkommastellen = schlüsselbuchstabe[2];
                                switch (Nachkommastellen)
                                {
                                    case '0':
                                        MesswertFormat = "{0:#0}";
                                        break;
                                    case '1':
                                        MesswertFormat = "{0:#0.0}";
                                        break;
                                    case '2':
                                        MesswertFormat = "{0:#0.00}";
                                        break;
                                    case '3':
                                        MesswertFormat = "{0:#0.000}";
                                        break;
                                    case '4':
                                        MesswertFormat = "{0:#0.0000}";
                                        break;
                                    case '5':
                                        MesswertFormat = "{0:#0.00000}";
                                        break;
                                    default:
                                        Nachkommastellen = '-';
                                        break;
                                }
                            }
                            break;

                        // --------------
                        // Firmenname
                        // --------------
                        case 'L':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                Firmenname_CFG_Zeile = Zeilennummer;

                                // Substring(2) keeps everything after the key and the space, so "L
                                // Name with spaces" stores "Name with spaces".
                                Firmenname = s.Substring(2);
                            }
                            break;

                        // ---------------
                        // Verzögerungszeit
                        // ---------------
                        case 'W':
                            // The value is parsed twice, once for the sign check and once for
                            // storage. Text that is not a whole number throws FormatException, and
                            // a number outside the Int16 range throws OverflowException; either
                            // one ends init. A negative number is ignored and its line is not
                            // recorded.
                            if (schlüsselbuchstabe[1] == ' ' && (Convert.ToInt16(s.Substring(2)) >= 0))
                            {
                                Wartezeit_Nullsetzen_CFG_Zeile = Zeilennummer;

                                Wartezeit_Nullsetzen = Convert.ToInt16(s.Substring(2));
                            }
                            break;

                        // ---------------------
                        // USB-Schaltmatrix
                        // ---------------------
                        case 'U':
                            // Expected form is "U B= 9600" or "U P= COM3": key letter at index 2,
                            // '=' at index 3, a space at index 4, and the value from index 5.
                            if (schlüsselbuchstabe[1] == ' ' && schlüsselbuchstabe[3] == '=')
                            {
                                // SerialPort does not allow PortName to change while the port is
                                // open, so the port is closed before either setting is applied. It
                                // is closed even when the letter at index 2 is neither 'B' nor
                                // 'P', and init never reopens it.
                                serialPort_USB_Schaltmatrix.Close();

                                switch (schlüsselbuchstabe[2])
                                {
                                    // Baudrate
                                    case 'B':
                                        // Convert.ToInt32 throws on non-numeric text, and
                                        // SerialPort.BaudRate throws ArgumentOutOfRangeException
                                        // for values of 0 or less.
                                        serialPort_USB_Schaltmatrix.BaudRate = Convert.ToInt32(s.Substring(5));
                                        serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile = Zeilennummer;
                                        break;
                                    // Portname
                                    case 'P':
                                        serialPort_USB_Schaltmatrix.PortName = s.Substring(5);
                                        serialPort_USB_Schaltmatrix_PortName_CFG_Zeile = Zeilennummer;
                                        break;
                                }
                            }
                            break;

                        // -------
                        // Messgeräte
                        // -------
                        case 'M':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                // RS232 form is "M R.n= t rest": n at index 4, the type letter at
                                // index 7, and index 9 is either 'b' for a baud rate or the start
                                // of a port name. For example, "M R.2= G COM4" gives slot 1, type
                                // 'G' and port "COM4".
                                if (((schlüsselbuchstabe[2] == 'R') || (schlüsselbuchstabe[2] == 'r')) && (schlüsselbuchstabe[3] == '.'))
                                {
                                    // The digit at index 4 minus 1 gives the slot 0..3. A digit
                                    // other than 1..4 indexes outside the four-entry arrays and
                                    // throws, and a non-digit makes Convert.ToInt16 throw
                                    // FormatException.
                                    RS232_GerätNr = Convert.ToInt16(schlüsselbuchstabe[4].ToString()) - 1;

                                    //Messgerätetyp
                                    RS232_Messgerätetyp_[RS232_GerätNr] = schlüsselbuchstabe[7];
                                    //Messgerätetyp entschlüsseln
                                    RS232_Gerätetyp_entschlüsseln(RS232_GerätNr);

                                    // "M R.n= t bBAUD" carries the baud rate, any other text after
                                    // the type letter the port name.
                                    if (schlüsselbuchstabe[9] == 'b')
                                    {
                                        // The type is decoded before the value is stored. A '-'
                                        // type therefore clears both port name and baud rate, and
                                        // this line then sets one of them again; each later line
                                        // for the same slot re-decodes its own type letter. For
                                        // example, "M R.1= G b9600" stores 9600 from
                                        // Substring(10).
                                        RS232_Messgerät_Baudrate_CFG_Zeile[RS232_GerätNr] = Zeilennummer;
                                        RS232_Messgerät_Baudrate_[RS232_GerätNr] = Convert.ToInt32(s.Substring(10));
                                    }
                                    else
                                    {
                                        RS232_Messgerät_Portname_CFG_Zeile[RS232_GerätNr] = Zeilennummer;
                                        // Math.Min keeps Substring in range for lines of 9
                                        // characters or fewer. For example, "M R.1= -" (8
                                        // characters) yields "" instead of an exception.
                                        RS232_Messgerät_Portname_[RS232_GerätNr] = s.Substring(Math.Min(9, s.Length));
                                    }
                                }
                                else
                                {
                                    // USB form is "M U.n= t". Only index 2 is checked here; the
                                    // '.' at index 3 is not.
                                    if ((schlüsselbuchstabe[2] == 'U') || (schlüsselbuchstabe[2] == 'u'))
                                    {
                                        // Same 1..4 slot rule as the RS232 branch.
                                        USB_GerätNr = Convert.ToInt16(schlüsselbuchstabe[4].ToString()) - 1;

                                        USB_Messgerät_Typ_CFG_Zeile[USB_GerätNr] = Zeilennummer;
                                        // The letter is read from s, not from the padded array, so
                                        // a line shorter than 8 characters throws
                                        // IndexOutOfRangeException here.
                                        USB_Messgerät_Typ_[USB_GerätNr] = s[7];
                                        USB_Gerätetyp_entschlüsseln(USB_GerätNr);
                                    }
                                    else
                                    {
                                        // Any other third character is treated as a hex address,
                                        // with the type letter at index 5. For example, "M C  L"
                                        // gives address 12 and type 'L'.
                                        if (schlüsselbuchstabe[2] == '1')
                                        {
                                            Messgerät_Adresse = 1;
                                        }
                                        else if (schlüsselbuchstabe[2] == '2')
                                        {
                                            Messgerät_Adresse = 2;
                                        }
                                        else if (schlüsselbuchstabe[2] == '3')
                                        {
                                            Messgerät_Adresse = 3;
                                        }
                                        else if (schlüsselbuchstabe[2] == '4')
                                        {
                                            Messgerät_Adresse = 4;
                                        }
                                        else if (schlüsselbuchstabe[2] == '5')
                                        {
                                            Messgerät_Adresse = 5;
                                        }
                                        else if (schlüsselbuchstabe[2] == '6')
                                        {
                                            Messgerät_Adresse = 6;
                                        }
                                        else if (schlüsselbuchstabe[2] == '7')
                                        {
                                            Messgerät_Adresse = 7;
                                        }
                                        else if (schlüsselbuchstabe[2] == '8')
                                        {
                                            Messgerät_Adresse = 8;
                                        }
                                        else if (schlüsselbuchstabe[2] == '9')
                                        {
                                            Messgerät_Adresse = 9;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'A') || (schlüsselbuchstabe[2] == 'a'))
                                        {
                                            Messgerät_Adresse = 10;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'B') || (schlüsselbuchstabe[2] == 'b'))
                                        {
                                            Messgerät_Adresse = 11;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'C') || (schlüsselbuchstabe[2] == 'c'))
                                        {
                                            Messgerät_Adresse = 12;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'D') || (schlüsselbuchstabe[2] == 'd'))
                                        {
                                            Messgerät_Adresse = 13;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'E') || (schlüsselbuchstabe[2] == 'e'))
                                        {
                                            Messgerät_Adresse = 14;
                                        }
                                        else if ((schlüsselbuchstabe[2] == 'F') || (schlüsselbuchstabe[2] == 'f'))
                                        {
                                            Messgerät_Adresse = 15;
                                        }

                                        // If index 2 matched none of 1..9 or A..F, the type and
                                        // name go into the slot Messgerät_Adresse already held,
                                        // which is slot 0 on the first such line.
                                        Messgerät_Typ_[Messgerät_Adresse] = schlüsselbuchstabe[5];
                                        // Each listed upper-case letter maps to a fixed display
                                        // name. 'J', lower-case letters and any letter after 'O'
                                        // fall through to the unknown-device text.
                                        switch (Messgerät_Typ_[Messgerät_Adresse])
                                        {
                                            case 'A':
                                                Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8112";
                                                break;
                                            case 'B':
                                                Messgerät_Name_[Messgerät_Adresse] = "Keithley DMM 199";
                                                break;
                                            case 'C':
                                                Messgerät_Name_[Messgerät_Adresse] = "Philips PM 2534";
                                                break;
                                            case 'D':
                                                Messgerät_Name_[Messgerät_Adresse] = "Wavetek DMM 25";
                                                break;
                                            case 'E':
                                                Messgerät_Name_[Messgerät_Adresse] = "Iwatsu VOAC 7412";
                                                break;
                                            case 'F':
                                                Messgerät_Name_[Messgerät_Adresse] = "Hameg HM x0x";
                                                break;
                                            case 'G':
                                                Messgerät_Name_[Messgerät_Adresse] = "Fluke FLUKE 45";
                                                break;
                                            case 'H':
                                                Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8142";
                                                break;
                                            case 'I':
                                                Messgerät_Name_[Messgerät_Adresse] = "Rohde+Schwarz URE 3";
                                                break;
                                            case 'K':
                                                Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8122";
                                                break;
                                            case 'L':
                                                Messgerät_Name_[Messgerät_Adresse] = "Keithley DMM 2000";
                                                break;
                                            case 'M':
                                                Messgerät_Name_[Messgerät_Adresse] = "OR-X Modell 402";
                                                break;
                                            case 'N':
                                                Messgerät_Name_[Messgerät_Adresse] = "Hameg HM 8130";
                                                break;
                                            case 'O':
                                                Messgerät_Name_[Messgerät_Adresse] = "Wayne-Ken AP 6050 A";
                                                break;
                                            default:
                                                Messgerät_Name_[Messgerät_Adresse] = "unbekanntes Messgerät";
                                                break;
                                        }
                                    }
                                }
                            }
                            break;

                        case 'O':
                            if (schlüsselbuchstabe[1] == ' ')
                            {
                                // Each "O" line fills the next slot and is counted in Oszi_Anzahl_.
                                Oszi_Adr_[Oszi_Anzahl_] = schlüsselbuchstabe[2];
                                // Oszi_Adr_ has 16 entries, so a seventeenth "O" line indexes past
                                // the array and throws.
                                Oszi_Anzahl_++;
                            }
                            break;

                    }
                    st1.Close();
                }
                sr.Close();
            }
        }

        // Systemkonfiguration sichern
        public static void schreiben(string CFG_Dateiname)
        {
            // TextDatei performs every file access here. Each key goes either through WriteLine
            // with its recorded line number or through Append. The parameter shadows the static
            // CFG_Dateiname field, so the field is not used in this method.
            TextDatei dat1 = new TextDatei();

            // Messgeräte freigeben
            if (Messgeräte_freigeben_CFG_Zeile > 0)
            {
                // A recorded number means init found "! x" in this file. The text written has the
                // exact layout init parses, so "! 1" reads back as true.
                if (Messgeräte_freigeben == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Messgeräte_freigeben_CFG_Zeile, "! 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Messgeräte_freigeben_CFG_Zeile, "! 0", true);
                }
            }
            else
            {
                // An unrecorded key is appended as a '/' header line, which init skips, followed
                // by the key line. The leading "\r\n" separates it from whatever the file ended
                // with.
                dat1.Append(CFG_Dateiname, "\r\n/ Messgeraete freigeben\r\n");
                if (Messgeräte_freigeben == true)
                {
                    dat1.Append(CFG_Dateiname, "! 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "! 0\r\n");
                }
            }
            // Barcode scannen
            if (Barcode_scannen_CFG_Zeile > 0)
            {
                if (Barcode_scannen == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Barcode_scannen_CFG_Zeile, "B 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Barcode_scannen_CFG_Zeile, "B 0", true);
                }
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Barcode scannen erzwingen\r\n");
                if (Barcode_scannen == true)
                {
                    dat1.Append(CFG_Dateiname, "B 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "B 0\r\n");
                }
            }
            // Automatische Nummerierung
            if (Auto_Nummerierung_CFG_Zeile > 0)
            {
                if (Auto_Nummerierung == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Auto_Nummerierung_CFG_Zeile, "A 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Auto_Nummerierung_CFG_Zeile, "A 0", true);
                }
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Automatische Nummerierung\r\n");
                if (Auto_Nummerierung == true)
                {
                    dat1.Append(CFG_Dateiname, "A 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "A 0\r\n");
                }
            }
            // Fehlerhaftes Protokoll
            if (Fehlerprotokoll_CFG_Zeile > 0)
            {
                if (Fehlerprotokoll == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Fehlerprotokoll_CFG_Zeile, "% 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Fehlerprotokoll_CFG_Zeile, "% 0", true);
                }
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Fehlerhaftes Protokoll speichern\r\n");
                if (Fehlerprotokoll == true)
                {
                    dat1.Append(CFG_Dateiname, "% 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "% 0\r\n");
                }
            }
            // Prüfzeit erfassen
            if (Prüfzeiterfassung_CFG_Zeile > 0)
            {
                // Written as "Z 1" or "Z 0", the same layout the 'Z' case in init reads.
                if (Prüfzeiterfassung == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Prüfzeiterfassung_CFG_Zeile, "Z 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Prüfzeiterfassung_CFG_Zeile, "Z 0", true);
                }
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Erweiterte Prüfzeiterfassung\r\n");
                if (Prüfzeiterfassung == true)
                {
                    dat1.Append(CFG_Dateiname, "Z 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "Z 0\r\n");
                }
            }
            // Nachkommastellen
            if (Nachkommastellen_CFG_Zeile > 0)
            {
                // Writes the stored character as it is, which can be '-' after an out-of-range "K"
                // value.
                dat1.WriteLine(CFG_Dateiname, Nachkommastellen_CFG_Zeile, "K " + Convert.ToString(Nachkommastellen), true);
            }
            else if (Nachkommastellen != (char)0)
            {
                // Appended only once a digit is set, so no "K \0" line is written.
                dat1.Append(CFG_Dateiname, "\r\n/ Anzahl der Nachkommastellen\r\nK " + Convert.ToString(Nachkommastellen) + "\r\n");
            }
            // Firmenname
            if (Firmenname_CFG_Zeile > 0)
            {
                // A null Firmenname concatenates as an empty string, giving "L ", which init reads
                // back as an empty name.
                dat1.WriteLine(CFG_Dateiname, Firmenname_CFG_Zeile, "L " + Firmenname, true);
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Darzustellender Firmenname\r\nL " + Firmenname + "\r\n");
            }

            // Portname Portname USB-Schaltmatrix
            if (serialPort_USB_Schaltmatrix_PortName_CFG_Zeile > 0)
            {
                // "U P= COM3" keeps '=' at index 3 and the value from index 5, matching what init
                // expects.
                dat1.WriteLine(CFG_Dateiname, serialPort_USB_Schaltmatrix_PortName_CFG_Zeile, "U P= " + Convert.ToString(serialPort_USB_Schaltmatrix.PortName), true);
            }
            else
            {
                // This append has no trailing "\r\n". Every Append that can follow it in this
                // method begins with "\r\n", which ends this line.
                dat1.Append(CFG_Dateiname, "\r\n/ USB-Schaltmatrix Portname\r\nU P= " + Convert.ToString(serialPort_USB_Schaltmatrix.PortName));
            }
            // Baudrate USB-Schaltmatrix
            if (serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile > 0)
            {
                dat1.WriteLine(CFG_Dateiname, serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile, "U B= " + Convert.ToString(serialPort_USB_Schaltmatrix.BaudRate), true);
            }
            else
            {
                // BaudRate is whatever the port object holds, which is its default value if no "U
                // B=" line was read.
                dat1.Append(CFG_Dateiname, "\r\n/ USB-Schaltmatrix Baudrate\r\nU B= " + Convert.ToString(serialPort_USB_Schaltmatrix.BaudRate) + "\r\n");
            }

            // Relaisgruppe nullsetzen
            if (Nullsetzen_CFG_Zeile > 0)
            {
                if (Nullsetzen == true)
                {
                    dat1.WriteLine(CFG_Dateiname, Nullsetzen_CFG_Zeile, "# 1", true);
                }
                else
                {
                    dat1.WriteLine(CFG_Dateiname, Nullsetzen_CFG_Zeile, "# 0", true);
                }
            }
            else
            {
                if (Nullsetzen == true)
                {
                    // Header and key line go out in a single Append here instead of two.
                    dat1.Append(CFG_Dateiname, "\r\n/ Relaisgruppe nullsetzen\r\n# 1\r\n");
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "\r\n/ Relaisgruppe nullsetzen\r\n# 0\r\n");
                }
            }
            // Verzögerungszeit
            if (Wartezeit_Nullsetzen_CFG_Zeile > 0)
            {
                // Written as a plain decimal number, matching the Int16 parse in init.
                dat1.WriteLine(CFG_Dateiname, Wartezeit_Nullsetzen_CFG_Zeile, "W " + Convert.ToString(Wartezeit_Nullsetzen), true);
            }
            else
            {
                dat1.Append(CFG_Dateiname, "\r\n/ Wartezeit Nullsetzen\r\nW " + Convert.ToString(Wartezeit_Nullsetzen) + "\r\n");
            }

            // USB-Messgeräte Typ
            for (int i = 0; i < 4; i++)
            {
                if (USB_Messgerät_Typ_CFG_Zeile[i] > 0)
                {
                    // Writes "M U.n= t" with n = i + 1. For example, slot 0 with type 'A' becomes
                    // "M U.1= A", and init reads the letter back from position 7.
                    dat1.WriteLine(CFG_Dateiname, USB_Messgerät_Typ_CFG_Zeile[i], "M U." + Convert.ToString(i + 1) + "= " + Convert.ToString(USB_Messgerät_Typ_[i]), true);
                }
                else
                {
                    // The last slot's append ends with a blank line. The first three end without a
                    // line break and rely on the "\r\n" that starts the next append.
                    if (i == 3)
                    {
                        dat1.Append(CFG_Dateiname, "\r\n/ USB-Messgeraet Nr " + Convert.ToString(i + 1) + "\r\nM U." + Convert.ToString(i + 1) + "= " + Convert.ToString(USB_Messgerät_Typ_[i]) + "\r\n\r\n");
                    }
                    else
                    {
                        if (i < 3)
                        {
                            dat1.Append(CFG_Dateiname, "\r\n/ USB-Messgeraet Nr " + Convert.ToString(i + 1) + "\r\nM U." + Convert.ToString(i + 1) + "= " + Convert.ToString(USB_Messgerät_Typ_[i]));
                        }
                    }
                }
            }
            // For RS232 slots, an unrecorded port line causes both a port line and a baud line to
            // be appended. A recorded port line is written back on its own, and recorded baud
            // lines are handled by the next loop.
            for (int j = 0; j < 4; j++)
            {
                if (RS232_Messgerät_Portname_CFG_Zeile[j] > 0)
                {
                    // For example, slot 0 with type 'G' and port "COM1" gives "M R.1= G COM1".
                    // init reads this back with the type at index 7 and the port from index 9.
                    dat1.WriteLine(CFG_Dateiname, RS232_Messgerät_Portname_CFG_Zeile[j], "M R." + Convert.ToString(j + 1) + "= " + Convert.ToString(RS232_Messgerätetyp_[j]) + " " + RS232_Messgerät_Portname_[j], true);
                }
                else
                {
                    dat1.Append(CFG_Dateiname, "\r\n/ RS232-Messgeraet Nr " + Convert.ToString(j + 1) + " - Portname\r\nM R." + Convert.ToString(j + 1) + "= " + Convert.ToString(RS232_Messgerätetyp_[j]) + " " + RS232_Messgerät_Portname_[j] + "\r\n");
                    // The 'b' directly before the digits lands at index 9, e.g. "M R.1= G b9600".
                    // That is the character init checks to tell a baud line from a port line.
                    dat1.Append(CFG_Dateiname, "/ RS232-Messgeraet Nr " + Convert.ToString(j + 1) + " - Baudrate\r\nM R." + Convert.ToString(j + 1) + "= " + Convert.ToString(RS232_Messgerätetyp_[j]) + " b" + Convert.ToString(RS232_Messgerät_Baudrate_[j]) + "\r\n");
                }
            }
            // Only recorded baud lines are written here. An unrecorded baud line was appended by
            // the previous loop, but only if that slot's port line was also unrecorded.
            for (int k = 0; k < 4; k++)
            {
                if (RS232_Messgerät_Baudrate_CFG_Zeile[k] > 0)
                {
                    dat1.WriteLine(CFG_Dateiname, RS232_Messgerät_Baudrate_CFG_Zeile[k], "M R." + Convert.ToString(k + 1) + "= " + Convert.ToString(RS232_Messgerätetyp_[k]) + " b" + Convert.ToString(RS232_Messgerät_Baudrate_[k]), true);
                }
            }
        }

        /// <summary>
        /// Sets the name and resource string for one USB slot from its type letter. Only 'A' gives
        /// a non-null resource; '-' and every other letter give null, with different names.
        /// GeräteNr must be 0..3.
        /// </summary>
        public static void USB_Gerätetyp_entschlüsseln(int GeräteNr)
        {
            switch (USB_Messgerät_Typ_[GeräteNr])
            {
                case '-':
                    USB_Messgerät_Resource_[GeräteNr] = null;
                    USB_Messgerät_Name_[GeräteNr] = "kein Messgerät konfiguriert";
                    break;
                case 'A':
                    USB_Messgerät_Resource_[GeräteNr] = "USB_DMM_34405A";
                    USB_Messgerät_Name_[GeräteNr] = "Agilent DMM 34405A";
                    break;
                default:
                    USB_Messgerät_Resource_[GeräteNr] = null;
                    USB_Messgerät_Name_[GeräteNr] = "unbekanntes Messgerät";
                    break;
            }
        }

        /// <summary>
        /// Sets the display name for one RS232 slot from its type letter. Only '-' also clears the
        /// port name and baud rate. 'G' and unknown letters keep them, so init can store the line's
        /// value right after the call.
        /// </summary>
        public static void RS232_Gerätetyp_entschlüsseln(int GeräteNr)
        {
            switch (RS232_Messgerätetyp_[GeräteNr])
            {
                case '-':
                    RS232_Messgerätename_[GeräteNr] = "kein Messgerät konfiguriert";
                    RS232_Messgerät_Portname_[GeräteNr] = "";
                    RS232_Messgerät_Baudrate_[GeräteNr] = 0;
                    break;
                case 'G':
                    RS232_Messgerätename_[GeräteNr] = "Fluke FLUKE 45";
                    break;
                default:
                    RS232_Messgerätename_[GeräteNr] = "unbekanntes Gerät";
                    break;
            }
        }


        // CFG-Zeilennummern
        public static int serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile = 0;

        /// <summary>
        /// 1-based line of the "U P=" key in the last file read by init, or 0 if the key was
        /// absent.
        /// </summary>
        public static int serialPort_USB_Schaltmatrix_PortName_CFG_Zeile = 0;

        public static int[] arr_serialPort_USB_Schaltmatrix_BaudRate_CFG_Zeile = new int[8];

        public static int[] arr_serialPort_USB_Schaltmatrix_PortName_CFG_Zeile = new int[8];

        /// <summary>
        /// Per-slot line numbers, with index = device number minus 1. A value of 0 means the "M
        /// U.n" key was not in the file.
        /// </summary>
        public static int[] USB_Messgerät_Typ_CFG_Zeile = new int[4];

        /// <summary>
        /// Line of each slot's "M R.n= t b..." line. A value of 0 means schreiben writes no baud
        /// line for that slot in its last loop.
        /// </summary>
        public static int[] RS232_Messgerät_Baudrate_CFG_Zeile = new int[4];

        /// <summary>
        /// Line of each slot's RS232 port line. A value of 0 makes schreiben append both a port
        /// line and a baud line for that slot.
        /// </summary>
        public static int[] RS232_Messgerät_Portname_CFG_Zeile = new int[4];

        public static int Prüfzeiterfassung_CFG_Zeile = 0;

        public static int Auto_Nummerierung_CFG_Zeile = 0;

        public static int Messgeräte_freigeben_CFG_Zeile = 0;

        public static int Fehlerprotokoll_CFG_Zeile = 0;

        public static int Firmenname_CFG_Zeile = 0;

        public static int Wartezeit_Nullsetzen_CFG_Zeile = 0;

        public static int Nullsetzen_CFG_Zeile = 0;

        public static int Nachkommastellen_CFG_Zeile = 0;

        public static int Barcode_scannen_CFG_Zeile = 0;
    }
}
