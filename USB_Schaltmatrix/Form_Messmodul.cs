/*
 * Runs a line-based test step file against switching and measuring hardware from a Windows Forms
 * window. Prüfprogramm reads the whole file and indexes its LABEL, DO and END lines. It then walks
 * the lines and dispatches each one on its first letter or keyword: relay cards, supply channels,
 * instrument setup, measurements with limit checks, jumps, blocks, window control and report
 * lines. Relay states live in the per-card arrays. Limits, mode, report switches and the continue
 * and abort flags live in the shared Messen settings, which are changed outside Prüfprogramm while
 * it pumps messages. PRF_Dateiname must be set before a run starts.
 */
namespace USB_Schaltmatrix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LowLevel = unimenu.LowLevel;
    using USB_Schaltmatrix_Bibliothek;

    public partial class Form_Messmodul : Form
    {
        private Form_Barcode Barcode = new Form_Barcode();
        /// <summary>
        /// Path of the step file. Prüfprogramm passes it to File.ReadAllLines and puts it into the
        /// titles of its syntax error boxes, and in debug mode it also calls ToUpper on it. If the
        /// path cannot be read, the run ends in the catch after ReadAllLines before any report
        /// output is written.
        /// </summary>
        private string PRF_Dateiname;
        /// <summary>
        /// Handshake flag for a simulated measurement. Prüfprogramm clears it, makes
        /// textBox_Messwert writable and then loops on Application.DoEvents until the flag is true.
        /// Nothing inside Prüfprogramm sets it, so it has to be set outside this method while that
        /// loop pumps messages, or the run stays in the loop.
        /// </summary>
        private bool SimulationsMessung;
        private string[] USBantwort = new string[4];
        /// <summary>
        /// Timestamps of the current run. The start is taken at the top of Prüfprogramm and the end
        /// right after the main loop, both before Protokollfuss runs, so the footer sees the values
        /// of this run and not of an earlier one.
        /// </summary>
        private DateTime ZeitStartDerPrüfung;
        private DateTime ZeitEndeDerPrüfung;
        private int ZeitDauerDerPrüfung;
        // Relay state per card 1..24 at index card - 1; one more entry, because a card's
        // neighbour [card] is read when ports are packed.
        private int[] arr_StatusNEU_KarteNr = new int[25];
        /// <summary>
        /// Copy of each card's state taken just before an R command rebuilds it from zero. It is
        /// indexed like arr_StatusNEU_KarteNr, card n at n - 1, and both hardware paths write it
        /// the same way.
        /// </summary>
        private int[] arr_StatusALT_KarteNr = new int[25];
        // Bit value of relay n at index n - 1 (relays 1..24).
        private int[] arr_RelaisWert = new int[] { 0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200, 0x400, 0x800, 0x1000, 0x2000, 0x4000, 0x8000, 0x10000, 0x20000, 0x40000, 0x80000, 0x100000, 0x200000, 0x400000, 0x800000 };
        /// <summary>
        /// One VISA resource manager per instrument slot, four for USB devices followed by four for
        /// serial (ASRL) devices. Device digits 1..4 in the step file become indexes 0..3. The N:R
        /// command talks to a serial slot through the matching ASRLInstrumentN_VisaFormattedIO488
        /// object, and an index above 3 matches no case of its switch.
        /// </summary>
        private Ivi.Visa.Interop.ResourceManager USBInstrument1_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager USBInstrument2_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager USBInstrument3_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager USBInstrument4_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager ASRLInstrument1_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager ASRLInstrument2_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager ASRLInstrument3_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();
        private Ivi.Visa.Interop.ResourceManager ASRLInstrument4_VisaResourceManager = new Ivi.Visa.Interop.ResourceManager();

        /// <summary>
        /// Win32 lookup of a top-level window by its exact title. WIN and WINWAIT pass null as the
        /// class name, so only the title counts. A result of 0 means no such window was found. The
        /// handle is kept as int and handed back unchanged to the other two imports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Brings the given window to the foreground, with fAltTab true for an Alt+Tab style
        /// switch. The callers compare the int result with 0 and show an error box in that case.
        /// That box does not stop the run.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SwitchToThisWindow(int hWnd, bool fAltTab);
        /// <summary>
        /// Returns the handle of the window that currently has the foreground, or 0 when there is
        /// none. WINWAIT polls it in tight loops to notice when the target window is no longer in
        /// front.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetForegroundWindow();

        public Form_Messmodul()
        {
            // Builds the controls from the designer part of this partial class. The field
            // initializers above, including the eight resource managers and the relay state
            // arrays, have already run when this line executes.
            InitializeComponent();
        }

        /// <summary>
        /// Used by the P command to wait for a program it started. Process.GetProcessesByName
        /// matches the bare process name without path or extension. Any running process with that
        /// name counts, not only the one started by the step file, so the method returns false only
        /// when none is left.
        /// </summary>
        private bool CheckIfAProcessIsRunning(string name)
        {
            return System.Diagnostics.Process.GetProcessesByName(name).Length > 0;
        }

        /// <summary>
        /// Runs the loaded step file from top to bottom on the UI thread. The first line of the
        /// file is the program title. Execution starts at the third line, because the line index is
        /// advanced before use and lines at index 0 and 1 are skipped by the "(int)i &gt; 1" check.
        /// Success is reported only if the run was not aborted. At the end the matrix serial ports
        /// are closed and the start view is shown again.
        /// </summary>
        private void Prüfprogramm()
        {
            // The start time is taken before the file is read, so the reported duration includes
            // parsing and the label and block scan.
            ZeitStartDerPrüfung = DateTime.Now;
            // This starts as false and is set to true only at the very end, so any early exit from
            // the run leaves the test marked as not passed.
            Form_Messmodul.Messen.PrüfungErfolgreich = false;
            string[] Prüfprogramm_Zeile = null;
            // Current line index. It is uint because LabelZeile and EndZeile store uint indexes
            // and jumps assign them to i directly, while comparisons with Length use (int)i casts.
            // Starting at 0 means the first increment of the main loop lands on index 1.
            uint i = 0;
            // j, k and l count the LABEL, DO and END lines in the first scan and then size the
            // name and line arrays. A file with no such lines gives zero-length arrays, and every
            // later label or block search then finds nothing and leaves i unchanged.
            int j = 0;
            int k = 0;
            int l = 0;
            // Index of the first scan. It starts at 1, so the title line is neither trimmed nor
            // counted as a keyword line, even if the title happens to begin with label, do or end.
            int n;
            string[] LabelName;
            uint[] LabelZeile;
            int LabelNr;
            string[] DoName;
            uint[] DoZeile;
            int DoNr;
            string[] EndName;
            uint[] EndZeile;
            int EndNr;
            // Index of the second scan. It is uint so it can be stored in LabelZeile, DoZeile and
            // EndZeile without a cast. Like the first scan, the loop covers indexes 1 to Length -
            // 1.
            uint x;
            string Auflistung;
            uint LabelNr_Auflistung;
            uint BlockNr_Auflistung;
            // Zeichen holds the current line as characters plus one trailing '\0'. The command
            // checks below read it at Position, Position + 1 and further on, while the
            // fixed-offset Substring calls work on the line string itself.
            char[] Zeichen;
            System.IO.StringReader Zeilenleser;
            int Position;
            string[] Befehlsteile;
            int Karte_Nr;
            string[] Relais_Liste;
            int Modul_Nr;
            int Karte_im_Modul;
            // Four high/low byte pairs, one for each matrix port 1, 2, 4 and 8 of a module. A card
            // write fills only the two pairs of the ports that card shares. The other pairs stay 0
            // and are not sent.
            byte StatusGruppe1h;
            byte StatusGruppe1l;
            byte StatusGruppe2h;
            byte StatusGruppe2l;
            byte StatusGruppe3h;
            byte StatusGruppe3l;
            byte StatusGruppe4h;
            byte StatusGruppe4l;
            // The LowLevel_ variables repeat the R parsing for the path without
            // TestsystemHardware. There a card is written as three separate byte registers instead
            // of shared 16-bit ports, so no neighbour card is involved.
            string[] LowLevel_Befehlsteile;
            int LowLevel_Karte_Nr;
            string[] LowLevel_Relais_Liste;
            string LowLevel_Relais_Text;
            int LowLevel_Relais_Index;
            int Byte_0bis7;
            int Byte_8bis15;
            int Byte_16bis23;
            string Wartezeit;
            int Wartezeit_Zeichen_Nr;
            int Gerät_Nr;
            char Kanalzeichen;
            string Wert;
            int Zehntelwert_Gruppe1;
            int Zehntelwert_Gruppe2;
            int Init_USB_Gerät_Nr;
            int Init_RS232_Gerät_Nr;
            int GPIB_Adresse;
            // Sprungmarke is the label named on a GOTO line. Sprungziel, declared further down, is
            // the label named in the last field of an f or g measurement. Both are compared with
            // LabelName entries using ==.
            string Sprungmarke;
            int LabelNr_Sprungziel;
            int LabelNr_Sprungmarke;
            int USB_Gerät_Nr;
            int RS232_Gerät_Nr;
            int Kanal;
            // GPIB address 1..15 decoded from a hex digit of an M line. It is reset to 0 at the
            // start of every M command, so a character that matches no digit leaves 0 for
            // GPIB_messen.
            int bt;
            string Sprungziel;
            int Parameter_Start;
            string mess;
            string[] MessParameter;
            int Parameter_Nr;
            double Tauschwert;
            int LabelNr_Fehlermessung;
            int LabelNr_Gutmessung;
            string Sim_mess;
            string[] Sim_MessParameter;
            double Sim_Tauschwert;
            int LabelNr_Sim_Gut;
            int LabelNr_Sim_Unter;
            int LabelNr_Sim_Über;
            string Programmname;
            System.Diagnostics.Process Prozess;
            int BlockNr;
            // EndName_Nr walks EndName when a DO line runs. The index of the END, not of the DO,
            // becomes BlockNr, which then selects EndZeile for a skip and is also used to read
            // DoName and DoZeile in the debug boxes.
            int EndName_Nr;
            // Receives one character of Messen.PRF_Startparameter at a time. The DO branch
            // compares it with the whole name of the block. After the loop it holds either the
            // matching character or the last character tried.
            char Startparameter_Zeichen;
            string Wartefenster_Titel;
            int Wartefenster;
            string Fenstertitel;
            int Fenster;
            string Tasten;
            // File errors such as a missing file, a missing directory, denied access or a null
            // path all derive from SystemException and land in the catch below. UTF-8 is passed as
            // the encoding for the step file text.
            try
            {
                // The whole step file is read into memory once. Jumps, labels and DO blocks all
                // work with indexes into this array, so the file must not change during a run.
                Prüfprogramm_Zeile = System.IO.File.ReadAllLines(PRF_Dateiname, System.Text.Encoding.UTF8);
            }
            catch (SystemException ex)
            {
                // All four exception details are joined into one message, each after its own
                // caption text and separated by line breaks.
                MessageBox.Show(
                    "e_prf.HelpLink" +
                    ex.HelpLink +
                    "\r\ne_prf.Message" +
                    ex.Message +
                    "\r\ne_prf.Source" +
                    ex.Source +
                    "\r\ne_prf.StackTrace" +
                    ex.StackTrace +
                    "\r\n", "Form_Messmodul System.cfg einlesen");
                // Without a program nothing runs: back to the start view, as at the end of a run.
                Form_Messmodul_Shown(null, null);
                // Leaving here skips Protokollkopf, Protokollfuss and the closing of the matrix
                // ports. PrüfungErfolgreich keeps the false set at the start, and only the start
                // view is restored by the call above.
                return;
            }
            // Line 0 is taken as the title and is never executed as a command.
            label_Prüfprogramm_Bezeichnung.Text = Prüfprogramm_Zeile[0];
            // First pass: counts LABEL, DO and END lines so the lookup arrays can be sized
            // exactly. "END IF" is excluded so it is not counted as a block end. The lines are
            // trimmed in place, so both passes and the run see indented lines alike; the title
            // line is not scanned.
            for (n = 1; n < Prüfprogramm_Zeile.Length; n++)
            {
                Prüfprogramm_Zeile[n] = Prüfprogramm_Zeile[n].Trim();
                // The keyword tests are prefix tests on the lower-cased line, so any line that
                // begins with these letters counts, whatever follows. "labels" counts as a LABEL
                // and a line beginning "door" counts as a DO. The second scan uses the same tests,
                // which keeps the counts and the filled entries in step.
                if (Prüfprogramm_Zeile[n].ToLower().StartsWith("label"))
                {
                    j++;
                }

                if (Prüfprogramm_Zeile[n].ToLower().StartsWith("do"))
                {
                    k++;
                }

                if (Prüfprogramm_Zeile[n].ToLower().StartsWith("end") && !Prüfprogramm_Zeile[n].ToLower().StartsWith("end if"))
                {
                    l++;
                }
            }

            // LabelName/LabelZeile hold label names and their line indexes, DoName/DoZeile the DO
            // names and lines, and EndName/EndZeile the END names and lines. The n-th DO is paired
            // with the n-th END by position only, not by nesting.
            LabelName = new string[j];
            // Each array holds exactly the counted number of entries. The second scan fills them
            // in file order, so LabelZeile, DoZeile and EndZeile are ascending line indexes.
            LabelZeile = new uint[j];
            // LabelNr, DoNr and EndNr are the fill positions of the second scan. After that scan
            // they equal j, k and l, unless a LABEL entry failed and left its slot unfilled.
            LabelNr = 0;
            DoName = new string[k];
            DoZeile = new uint[k];
            DoNr = 0;
            EndName = new string[l];
            EndZeile = new uint[l];
            EndNr = 0;
            // A DO/END count mismatch is only reported and the run continues. Block lookups later
            // index EndZeile with the END position, so the two counts must match for block
            // skipping to land on the right line.
            if (k != l)
            {
                // The run goes on after the operator closes this box. Neither array is shortened
                // or padded, and the counts stay as found.
                MessageBox.Show(
                    "Die Anzahl der DO- und END-Einträge stimmt nicht überein.\r\nBitte das Prüfprogramm noch einmal überprüfen!",
                    "Syntaxfehler DO...END");
            }

            // Second pass fills the arrays. The name is the text after the keyword and one
            // separator: "label x" gives "x" (Substring(6)), "do x" gives "x" (Substring(3)), and
            // "end x" gives "x" (Substring(4)). The lines were trimmed by the first pass.
            for (x = 1;
                Prüfprogramm_Zeile.Length > (int)x;
                x++)
            {
                // A LABEL line with no name (shorter than 6 characters) throws in Substring. The
                // message is shown and scanning continues, with that slot left unfilled.
                try
                {
                    // Label names keep their original case and any text after the first separator.
                    // GOTO and the f/g jump lookups compare names with ==, which is
                    // case-sensitive. So "GOTO Start" finds "LABEL Start" but not "LABEL start".
                    if (Prüfprogramm_Zeile[x].Trim().ToLower().StartsWith("label"))
                    {
                        LabelName[LabelNr] = Prüfprogramm_Zeile[x].Substring(6);
                        // The stored index is the LABEL line itself. A jump writes it to i, and
                        // the main loop's i++ then resumes on the next line, so the LABEL line is
                        // not executed again after a jump.
                        LabelZeile[LabelNr] = x;
                        LabelNr++;
                    }
                }
                catch (SystemException ex)
                {
                    MessageBox.Show("sysEx.Message: " +
                        ex.Message + "\r\nsysEx.Source: " + ex.Source + "\r\nsysEx.BaseException: " + ex.GetBaseException() + "\r\nsysEx.InnerException: " + ex.InnerException + "\r\nsysEx.TargetSite: " + ex.TargetSite + "\r\nsysEx.StackTrace: " + ex.StackTrace + "\r\n", "Form_Messmodul System.cfg einlesen");
                }

                // This check and the END check below are outside the try above. An exception from
                // Substring on a bare "do" or "end" line is therefore not caught inside this
                // method.
                if (Prüfprogramm_Zeile[x].Trim().ToLower().StartsWith("do"))
                {
                    // For example, "DO A" gives DoName "A" at the DO's index. DoName is used for
                    // the listings and debug boxes. The block search at run time compares the DO
                    // line's own text with EndName.
                    DoName[DoNr] = Prüfprogramm_Zeile[x].Substring(3);
                    DoZeile[DoNr] = x;
                    DoNr++;
                }

                // Checking for "end if" is needed because plain StartsWith("end") would also count
                // END IF lines as block ends and break the DO/END pairing.
                if (Prüfprogramm_Zeile[x].Trim().ToLower().StartsWith("end") &&
                    !Prüfprogramm_Zeile[x].Trim().ToLower().StartsWith("end if"))
                {
                    // For example, "END A" gives "A". At run time a DO line is matched to the END
                    // whose name equals its own name, ignoring case. So the END name decides after
                    // which line a skipped block continues.
                    EndName[EndNr] = Prüfprogramm_Zeile[x].Substring(4);
                    EndZeile[EndNr] = x;
                    EndNr++;
                }
            }

            if (Program.DEBUGMODE)
            {
                // The debug header is written only in DEBUGMODE, after both scans, so a failing
                // LABEL entry has already shown its box before this output appears.
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                    "\r\nPrüfprogramm <" + PRF_Dateiname.ToUpper() + "> wird gestartet...");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                    Convert.ToString(
                        ZeitStartDerPrüfung) + " - PRF in Zeilen-Array speichern\r\n");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("PRF_Dateiname:\t\t" + PRF_Dateiname);
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("Name des Arrays:\t\tPrüfprogramm_Zeile");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile("Anzahl der Zeilen:\t\t" + Prüfprogramm_Zeile.Length.ToString() + "\r\n");
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                    i.ToString() + " - Prüfbezeichnung\t\t" + label_Prüfprogramm_Bezeichnung.Text);
                // Debug listing of all labels and DO...END pairs, showing the line index each one
                // resolved to. It lists DO/END by equal position, which is the same pairing the
                // executor uses. DOs without an END of the same position are not listed.
                Auflistung = "VORHANDENE LABELS\n";
                // Each label is listed with its 0-based line index. For example, a LABEL on the
                // sixth line of the file appears as "Zeile 5".
                for (LabelNr_Auflistung = 0;
                    LabelZeile.Length > (int)LabelNr_Auflistung;
                    LabelNr_Auflistung++)
                {
                    Auflistung = Auflistung + "\r\nZeile " + Convert.ToString(LabelZeile[LabelNr_Auflistung]) + " - LABEL " + LabelName[LabelNr_Auflistung];
                }

                Auflistung += "\r\n\nDO . . . END\n";
                for (BlockNr_Auflistung = 0;
                    DoName.Length > (int)BlockNr_Auflistung && EndName.Length > (int)BlockNr_Auflistung;
                    BlockNr_Auflistung++)
                {
                    Auflistung = Auflistung + "\r\n(Zeile " + Convert.ToString(DoZeile[BlockNr_Auflistung]) +
                        " DO " + DoName[BlockNr_Auflistung] + " . . . END " + EndName[BlockNr_Auflistung] + " (Zeile " +
                        Convert.ToString(EndZeile[BlockNr_Auflistung]) + ")";
                }

                // The whole listing is sent as one text, so it appears in the debug output as a
                // single block.
                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(Auflistung);
            }

            // The report file name falls back to "Protokoll.prk" when none was set before the run.
            if (Form_Messmodul.Messen.ProtokollDateiname == null)
            {
                // Only a null name is replaced by the default. Any other value is used exactly as
                // it stands.
                Form_Messmodul.Messen.ProtokollDateiname = "Protokoll.prk";
            }

            // The report name is shown before the header is written, so it is visible for the
            // whole run.
            textBox_Protokoll.Text = Form_Messmodul.Messen.ProtokollDateiname;
            // The report header is written before any step runs, so it is written even if the
            // first command aborts.
            Protokollkopf();
            // Main loop. i is incremented first, so a jump that sets i to a label's line index
            // resumes at the line after that label. The last index processed is
            // Prüfprogramm_Zeile.Length - 1.
            while (Prüfprogramm_Zeile.Length - 1 > (int)i)
            {
                // Incrementing first is what makes jumps land after their target. After i =
                // LabelZeile[...] or i = EndZeile[...], the next pass raises i by one.
                i++;
                // The number shown is the 0-based array index, so the third line of the file shows
                // 2.
                label_Zeile.Text = i.ToString();
                // The buffer is one character longer than the line, so its last slot stays '\0'.
                // This lets lookahead such as Zeichen[Position + 1] on a one-character command read the
                // terminator instead of running past the array.
                Zeichen = new char[Prüfprogramm_Zeile[i].Length + 1];
                // The StringReader copies the line into Zeichen. Read with count Length fills
                // slots 0..Length - 1 and leaves the extra slot at '\0'. The reader is closed
                // after the character scan of the line ends.
                Zeilenleser = new System.IO.StringReader(Prüfprogramm_Zeile[i]);
                Zeilenleser.Read(Zeichen, 0, Prüfprogramm_Zeile[i].Length);
                // Position is the scan position within the line. Characters that match no command are
                // stepped over one at a time, so leading spaces are skipped before the command
                // letter is found.
                Position = 0;
                // Index 1 is skipped along with the title, so the second line of the file can hold
                // free text without being executed. A jump to index 0 or 1 is skipped in the same
                // way.
                if ((int)i > 1)
                {
                    // Every recognised command sets Position to the line length, and the Position++ at the
                    // bottom then pushes it past Zeichen.Length. So each line executes at most one
                    // command.
                    while (Position < Zeichen.Length)
                    {
                        // The value and limit displays are cleared for every character scanned,
                        // not just for every command, so a previous step's values never stay
                        // visible on the next line.
                        textBox_Messwert.Text = null;
                        textBox_Sollwert_Max.Text = null;
                        textBox_Sollwert_Min.Text = null;
                        textBox_Sollwert_Max.BackColor = Color.LightGray;
                        textBox_Sollwert_Min.BackColor = Color.LightGray;
                        textBox_Messwert.BackColor = Color.Black;
                        textBox_Messwert.ForeColor = Color.Lime;
                        // Runmode 1 is single-command mode: every non-empty line asks for
                        // confirmation once, at its first character, before it runs. The check
                        // "Zeichen.Length > 1" skips empty lines, which have only the terminator slot.
                        if (1 == Program.Runmode &
                            Zeichen.Length > 1 & 0 == Position)
                        {
                            // The box has only an OK button, so the operator can pause before a
                            // line but cannot skip it. It appears at Position 0, before any
                            // command branch below runs.
                            MessageBox.Show(
                            "Ausführung der Befehlszeile\r\n\r\n" +
                            Prüfprogramm_Zeile[i] + "\r\n\r\nbestätigen!", "Einzelbefehlsausführung");
                        }

                        // R:n=a b c sets relay card n so that exactly relays a, b, c are closed.
                        // "R:n=0" opens them all. The previous state is kept in
                        // arr_StatusALT_KarteNr before the new one is built.
                        if (Zeichen[Position] == 'R' ||
                            Zeichen[Position] == 'r')
                        {
                            // There are two hardware paths. With TestsystemHardware the cards are
                            // driven through the Relais module in groups of three. Otherwise they
                            // are driven through LowLevel.WR, byte by byte.
                            if (Konfiguration.TestsystemHardware)
                            {
                                // The form R:n=... is required. "R n" or "R=..." ends in the
                                // syntax box below. A lone "R" reads the '\0' slot at Position + 1
                                // and also gets the box.
                                if (':' == Zeichen[Position + 1])
                                {
                                    // Splitting on '=' gives the card part in element 0 and the
                                    // relay list in element 1. Text after a second '=' is ignored.
                                    // A line without '=' has no element 1, and the access below
                                    // throws.
                                    Befehlsteile = Prüfprogramm_Zeile[i].Split(
                                        '='
                                    );
                                    // The card number is the text between "R:" and "=".
                                    // Convert.ToUInt16 rejects negative or non-numeric text with
                                    // an exception, and that exception is not caught here.
                                    Karte_Nr = Convert.ToUInt16(
                                        Befehlsteile[0].TrimEnd(
                                            '='
                                        ).TrimStart(
                                            'R',
                                            'r',
                                            ':'
                                        )
                                    );
                                    // The list is split on single spaces. For example, "R:5= 1 3
                                    // 20" gives "1", "3" and "20". Two spaces in a row create an
                                    // empty entry, which Convert.ToInt32 below rejects with a
                                    // FormatException.
                                    Relais_Liste = Befehlsteile[1].Trim().Split(
                                        ' '
                                    );
                                    // Preset so the variable is assigned on every path. The chain
                                    // below overwrites it for cards 1..24.
                                    Modul_Nr = 0;
                                    // Cards are grouped in threes per matrix module: cards 1-3 map
                                    // to module 0, 4-6 to 1, and so on up to 22-24 to 7. A number
                                    // outside 1..24 shows a message and skips the rest of the line.
                                    if (Karte_Nr >=
                                            1 & Karte_Nr <=
                                                   3)
                                    {
                                        Modul_Nr = 0;
                                    }
                                    else if (Karte_Nr >=
                                                 4 & Karte_Nr <=
                                                        6)
                                    {
                                        Modul_Nr = 1;
                                    }
                                    else if (Karte_Nr >=
                                                 7 & Karte_Nr <=
                                                        9)
                                    {
                                        Modul_Nr = 2;
                                    }
                                    else if (Karte_Nr >=
                                                 10 & Karte_Nr <=
                                                        12)
                                    {
                                        Modul_Nr = 3;
                                    }
                                    else if (Karte_Nr >=
                                                 13 & Karte_Nr <=
                                                        15)
                                    {
                                        Modul_Nr = 4;
                                    }
                                    else if (Karte_Nr >=
                                                 16 & Karte_Nr <=
                                                        18)
                                    {
                                        Modul_Nr = 5;
                                    }
                                    else if (Karte_Nr >=
                                                 19 & Karte_Nr <=
                                                        21)
                                    {
                                        Modul_Nr = 6;
                                    }
                                    else if (Karte_Nr >=
                                                 22 & Karte_Nr <=
                                                        24)
                                    {
                                        // For example, card 23 lies in 22..24, so Modul_Nr is 7
                                        // and Karte_im_Modul below is 23 - 21 = 2, the middle card
                                        // of that module.
                                        Modul_Nr = 7;
                                    }
                                    else
                                    {
                                        MessageBox.Show(
                                            "Falsche Karten-Nr angegeben", "FEHLER");
                                        // The line ends here; no card is indexed or written.
                                        break;
                                    }

                                    // Karte_im_Modul is the card's position (1..3) inside its
                                    // module. For example, card 8 gives Modul_Nr = 2 and
                                    // Karte_im_Modul = 8 - 6 = 2.
                                    Karte_im_Modul = Karte_Nr - Modul_Nr * 3;
                                    // The old state is saved before the new one is built from
                                    // zero. For example, if card 2 holds 0x5 and the line is "R:2=
                                    // 4", then arr_StatusALT_KarteNr[1] becomes 0x5 and
                                    // arr_StatusNEU_KarteNr[1] becomes 0x8.
                                    arr_StatusALT_KarteNr[Karte_Nr - 1] = arr_StatusNEU_KarteNr[Karte_Nr - 1];
                                    arr_StatusNEU_KarteNr[Karte_Nr - 1] = 0;
                                    // The new state is rebuilt from zero and never OR-ed into the
                                    // old one, so relays not listed on the line are opened.
                                    if ("0" == Befehlsteile[1].Trim())
                                    {
                                        // With "=0" the state stays 0 and the display is told at
                                        // once. The port write below still runs and sends zeros
                                        // for this card's bits, and Relais_Simulation is called
                                        // once more after it.
                                        Relais_Simulation(Karte_Nr, 0);
                                    }
                                    else
                                    {
                                        // Each entry must be a relay number from 1 to 24. A number
                                        // outside that range indexes outside arr_RelaisWert and
                                        // throws, and text that is not a number throws in
                                        // Convert.ToInt32.
                                        foreach (string Relais_Nr in Relais_Liste)
                                        {
                                            // Each listed relay number n adds arr_RelaisWert[n -
                                            // 1]. Relay numbers start at 1. Listing the same relay
                                            // twice adds its value twice instead of setting one
                                            // bit.
                                            arr_StatusNEU_KarteNr[Karte_Nr - 1] +=
                                                this.arr_RelaisWert[
                                                    Convert.ToInt32(Relais_Nr) - 1];
                                        }
                                    }

                                    // Only modules not marked as simulated get real port writes.
                                    // The simulation display below is updated in both cases.
                                    if (!Konfiguration.Simulationsmodus_uMatrix[Modul_Nr])
                                    {
                                        // All eight bytes are cleared first. Each case below fills
                                        // only the pairs of the two ports it writes.
                                        StatusGruppe1h = 0;
                                        StatusGruppe1l = 0;
                                        StatusGruppe2h = 0;
                                        StatusGruppe2l = 0;
                                        StatusGruppe3h = 0;
                                        StatusGruppe3l = 0;
                                        StatusGruppe4h = 0;
                                        // None of the masks used below includes bits 20-23. So
                                        // relays 21-24 change the stored state and the display,
                                        // but nothing on this port path.
                                        StatusGruppe4l = 0;
                                        // The three 20-bit card states of a module are packed
                                        // across four 16-bit ports (1, 2, 4, 8). Port 1 holds card
                                        // 1 bits 0-15. Port 2 holds card 1 bits 16-19 in its low
                                        // nibble and card 2 bits 0-11 above them. Port 4 holds
                                        // card 2 bits 12-19 and card 3 bits 0-7. Port 8 holds card
                                        // 3 bits 8-19. For this reason, writing one card must also
                                        // rewrite the ports it shares with its neighbour, using
                                        // the neighbour's current state.
                                        switch (Karte_im_Modul)
                                        {
                                            // Karte_im_Modul is 1, 2 or 3 for every card that
                                            // passed the range check, so one of the three cases
                                            // always runs.
                                            case 1:
                                                // Card 1 of the module: port 1 takes bits 0-15
                                                // directly. For example, state 0x12345 gives StatusGruppe1l =
                                                // 0x45 and StatusGruppe1h = 0x23. The remaining nibble 0x1 goes
                                                // into port 2 together with the low 12 bits of card
                                                // 2, shifted up by 4.
                                                StatusGruppe1l = (byte)(arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                    255);
                                                StatusGruppe1h = (byte)((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                     65280) / 256);
                                                // The port 2 word is card 1 bits 16-19 plus card 2
                                                // bits 0-11 shifted left by 4. For example, card 1 =
                                                // 0x12345 and card 2 = 0x00ABC give 0x1 + 0xABC0 =
                                                // 0xABC1, so the low byte is 0xC1 and the next
                                                // statement gives the high byte 0xAB. Here
                                                // arr_StatusNEU_KarteNr[Karte_Nr] is card 2 of the
                                                // same module.
                                                StatusGruppe2l = (byte)((
                                                         ((arr_StatusNEU_KarteNr[Karte_Nr - 1] & 983040) / 65536)
                                                          +
                                                         ((arr_StatusNEU_KarteNr[Karte_Nr] & 4095) * 16)) &
                                                    255);
                                                StatusGruppe2h = (byte)((((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                     983040) /
                                                          65536 +
                                                          ((arr_StatusNEU_KarteNr[
                                                            Karte_Nr] &
                                                             4095) * 16)) &
                                                      65280) / 256);
                                                // High byte is passed before low byte. The 1 ms
                                                // pause between the two port writes is kept on every
                                                // path that writes two ports.
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 1, StatusGruppe1h, StatusGruppe1l);
                                                wait.ms1();
                                                // Port 2 is rewritten even when only card 1 changed,
                                                // because its upper 12 bits belong to card 2. Card
                                                // 2's stored state keeps its relays as they were.
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 2, StatusGruppe2h, StatusGruppe2l);
                                                break;

                                            // Card 2 of the module touches port 2 (shared with
                                            // card 1) and port 4 (shared with card 3), so both
                                            // neighbours' states are read here.
                                            case 2:
                                                // Here Karte_Nr - 2 is card 1 and Karte_Nr - 1 is
                                                // card 2 of the module. So port 2 gets exactly the
                                                // same word as when card 1 is written.
                                                StatusGruppe2l = (byte)(((arr_StatusNEU_KarteNr[Karte_Nr - 2] &
                                                      983040) /
                                                           65536 +
                                                           ((arr_StatusNEU_KarteNr[
                                                               Karte_Nr -
                                                             1] & 4095) * 16)) &
                                                       255);
                                                StatusGruppe2h = (byte)((((arr_StatusNEU_KarteNr[Karte_Nr - 2] &
                                                     983040) /
                                                          65536 +
                                                          ((arr_StatusNEU_KarteNr[
                                                            Karte_Nr -
                                                            1] & 4095) * 16)) &
                                                      65280) / 256);
                                                // Port 4 is card 2 bits 12-19, moved down to bits
                                                // 0-7 by dividing by 4096, plus card 3 bits 0-7
                                                // moved up to bits 8-15.
                                                StatusGruppe3l = (byte)(((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                      1044480) / 4096 +
                                                           ((arr_StatusNEU_KarteNr[
                                                               Karte_Nr] & 255) *
                                                            256)) &
                                                        255);
                                                // An example for port 4: card 2 = 0x12345 and card 3
                                                // = 0x00678 give 0x12 + 0x7800 = 0x7812. The low
                                                // byte above is 0x12 and this high byte is 0x78.
                                                StatusGruppe3h = (byte)((((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                     1044480) /
                                                          4096 +
                                                          ((arr_StatusNEU_KarteNr[
                                                            Karte_Nr] &
                                                             255) * 256)) &
                                                      65280) / 256);
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 2, StatusGruppe2h, StatusGruppe2l);
                                                wait.ms1();
                                                // Port 4 carries the low byte of card 3, so it is
                                                // resent together with card 3's stored state.
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 4, StatusGruppe3h, StatusGruppe3l);
                                                break;

                                            // Card 3 of the module: port 4 is shared with card 2.
                                            // Port 8 takes card 3 bits 8-19, which is 12 bits, so
                                            // its high byte uses only its low nibble (mask 3840
                                            // after the shift).
                                            case 3:
                                                // Here Karte_Nr - 2 is card 2 and Karte_Nr - 1 is
                                                // card 3, so port 4 is built exactly as in case 2.
                                                StatusGruppe3l = (byte)(((arr_StatusNEU_KarteNr[Karte_Nr - 2] &
                                                      1044480) / 4096 +
                                                           ((arr_StatusNEU_KarteNr[
                                                               Karte_Nr -
                                                             1] & 255) *
                                                            256)) &
                                                        255);
                                                StatusGruppe3h = (byte)((((arr_StatusNEU_KarteNr[Karte_Nr - 2] &
                                                     1044480) /
                                                          4096 +
                                                          ((arr_StatusNEU_KarteNr[
                                                            Karte_Nr -
                                                            1] & 255) *
                                                           256)) &
                                                      65280) / 256);
                                                // The port 8 word is card 3 bits 8-19 moved down by
                                                // 8. For example, card 3 = 0x9ABCD gives 0x9AB, so
                                                // this low byte is 0xAB and the high byte below is
                                                // 0x09.
                                                StatusGruppe4l = (byte)(((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                      1048320) / 256) &
                                                         255);
                                                StatusGruppe4h = (byte)((((arr_StatusNEU_KarteNr[Karte_Nr - 1] &
                                                       1048320) / 256) &
                                                       3840) / 256);
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 4, StatusGruppe3h, StatusGruppe3l);
                                                wait.ms1();
                                                // Unlike cases 1 and 2, no card after card 3 is read
                                                // here, because port 8 belongs to card 3 alone.
                                                Relais.Karte_ansteuern(
                                                    (
                                                        byte)Modul_Nr, 8, StatusGruppe4h, StatusGruppe4l);
                                                break;
                                        }
                                    }

                                    // The on-screen relay view is updated with the new state
                                    // whether or not real hardware was written.
                                    Relais_Simulation(Karte_Nr, arr_StatusNEU_KarteNr[Karte_Nr - 1]);
                                }
                                else
                                {
                                    // Only the character right after R is checked. This box
                                    // appears for any R line without ':' when TestsystemHardware
                                    // is set, and no card state changes.
                                    MessageBox.Show(
                                            "Auf den Befehl R folgt ein Doppelpunkt!",
                                            "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                                }

                                // Ends the line after an R command, including after a syntax
                                // error, so the rest of the text is not scanned as further
                                // commands.
                                Position = Prüfprogramm_Zeile[i].Length;
                            }
                            else if (':' == Zeichen[Position + 1])
                            {
                                // The line format is the same as on the port path: the card part
                                // before '=' and the relay list after it. No card range check
                                // comes before the array accesses, so card 0 or a card above 25
                                // gives an index outside arr_StatusNEU_KarteNr.
                                LowLevel_Befehlsteile = Prüfprogramm_Zeile[i].Split(
                                    '='
                                );
                                LowLevel_Karte_Nr = Convert.ToUInt16(
                                    LowLevel_Befehlsteile[0].TrimEnd(
                                        '='
                                    ).TrimStart(
                                        'R',
                                        'r',
                                        ':'
                                    )
                                );
                                LowLevel_Relais_Liste = LowLevel_Befehlsteile[1].Trim().Split(
                                    ' '
                                );
                                // The list is rebuilt as text with a space after each entry. For
                                // example, the list 1 2 gives "1 2 ".
                                LowLevel_Relais_Text = null;
                                for (LowLevel_Relais_Index = 0;
                                     LowLevel_Relais_Liste.Length > LowLevel_Relais_Index;
                                     LowLevel_Relais_Index++)
                                {
                                    LowLevel_Relais_Text = LowLevel_Relais_Text + LowLevel_Relais_Liste[LowLevel_Relais_Index] + " ";
                                }

                                // LowLevel path: the card state is written as three bytes.
                                // Register 1 takes bits 0-7, register 3 takes bits 8-15, and
                                // register 2 takes bits 16-23. For example, 0x0A0B0C gives 0x0C,
                                // 0x0B and 0x0A.
                                arr_StatusALT_KarteNr[LowLevel_Karte_Nr - 1] = arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1];
                                arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1] = 0;
                                // The same "=0" rule as on the port path applies: the state stays
                                // 0 and all relays of the card open. Unlike that path, no
                                // Relais_Simulation call is made here.
                                if (LowLevel_Befehlsteile[1].Trim() != "0")
                                {
                                    foreach (string Relais_Nr in LowLevel_Relais_Liste)
                                    {
                                        arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1] +=
                                            this.arr_RelaisWert[
                                                Convert.ToInt32(Relais_Nr) - 1];
                                    }
                                }

                                Byte_0bis7 = arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1] & 255;
                                Byte_8bis15 = (arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1] / 256) & 255;
                                Byte_16bis23 = (arr_StatusNEU_KarteNr[LowLevel_Karte_Nr - 1] / 65536) & 255;
                                // Cards 1-7 go to the base unit through karte, and cards 9-14 go
                                // through Erweiterung1. Other numbers update only the stored
                                // state.
                                if (0 < LowLevel_Karte_Nr &
                                    7 >= LowLevel_Karte_Nr)
                                {
                                    // The registers are written in the order 1, 3, 2, that is bits
                                    // 0-7, then 8-15, then 16-23, with no pause between the
                                    // writes.
                                    LowLevel.WR.karte(1u, (
                                            uint)LowLevel_Karte_Nr, (
                                            uint)Byte_0bis7);
                                    LowLevel.WR.karte(3u, (
                                            uint)LowLevel_Karte_Nr, (
                                            uint)Byte_8bis15);
                                    LowLevel.WR.karte(2u, (
                                            uint)LowLevel_Karte_Nr, (
                                            uint)Byte_16bis23);
                                }
                                else
                                {
                                    // The test is 8 < card, so card 8 is written neither to the
                                    // base unit nor to Erweiterung1. Cards 9..14 are passed with
                                    // their own number.
                                    if (8 < LowLevel_Karte_Nr &
                                        14 >= LowLevel_Karte_Nr
                                    )
                                    {
                                        LowLevel.WR.Erweiterung1(
                                            1u, (
                                                uint)LowLevel_Karte_Nr, (
                                                uint)Byte_0bis7);
                                        LowLevel.WR.Erweiterung1(
                                            3u, (
                                                uint)LowLevel_Karte_Nr, (
                                                uint)Byte_8bis15);
                                        LowLevel.WR.Erweiterung1(
                                            2u, (
                                                uint)LowLevel_Karte_Nr, (
                                                uint)Byte_16bis23);
                                    }
                                }

                                // Ends the line after the LowLevel write, as on the port path.
                                Position = Prüfprogramm_Zeile[i].Length;
                            }
                            else
                            {
                                // Without TestsystemHardware the same syntax box is shown, and the
                                // line ends without any card write.
                                MessageBox.Show(
                                    "Auf den Befehl R folgt ein Doppelpunkt!",
                                    "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                                Position = Prüfprogramm_Zeile[i].Length;
                            }
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().StartsWith("w "))
                        {
                            // "w n" waits n milliseconds. "w 0" instead waits for the operator to
                            // press OK. The text after the "w " prefix is collected up to and
                            // including the '\0' slot, then trimmed before parsing.
                            Wartezeit = "";
                            // For example, "w 250" starts at index 2 and collects '2', '5', '0'
                            // and the '\0' slot, and after Trim the text parses to 250
                            // milliseconds. The test uses the whole line, which matches because
                            // lines are trimmed and Position is 0 here.
                            for (Wartezeit_Zeichen_Nr = Position + 2;
                                 Prüfprogramm_Zeile[i].Length >= Wartezeit_Zeichen_Nr;
                                 Wartezeit_Zeichen_Nr++)
                            {
                                Wartezeit += Convert.ToString(Zeichen[Wartezeit_Zeichen_Nr]);
                            }

                            // A time that does not parse is reported and the line is skipped. The
                            // run is not aborted.
                            try
                            {
                                // Zero means wait for the operator. Any other parsed number is
                                // passed to wait.ms unchanged.
                                if (0 == Convert.ToInt32(
                                            Wartezeit.Trim()
                                        ))
                                {
                                    if (Program.DEBUGMODE)
                                    {
                                        Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                            "\n  Warte auf Benutzer...");
                                    }

                                    // The run stops in this modal box until OK is pressed. The
                                    // continue and abort buttons play no part in this wait.
                                    MessageBox.Show(
                                        "Mit <OK> gehts weiter...",
                                        "Warten auf Benutzereingabe");
                                }
                                else
                                    wait.ms(
                                        Convert.ToInt32(
                                            Wartezeit.Trim()
                                        ));
                            }
                            catch (SystemException ex)
                            {
                                // Text that does not parse, such as "w abc", or a number too large
                                // for Int32 lands here.
                                MessageBox.Show(
                                    ex.Message,
                                    "Wartebefehl, Zeitangabe fehlerhaft!");
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('*' == Zeichen[Position])
                        {
                            // '*' lines name a test step. The text is shown in textBox_Prüfschritt
                            // and is also echoed in debug mode.
                            if (Program.DEBUGMODE)
                            {
                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                    "\n\n" + Prüfprogramm_Zeile[i]);
                            }

                            // Runmode 2 pauses only at step lines, while runmode 1 above pauses at
                            // every non-empty line.
                            if (2 == Program.Runmode)
                            {
                                MessageBox.Show("Ausführung des Prüfschrittes\r\n\r\n" + Prüfprogramm_Zeile[i] + "\r\n\r\nbestätigen!",
                                    "Einzelprüfschrittausführung");
                            }

                            // For example, "*   Supply check" shows "Supply check", because
                            // TrimStart removes the spaces after the star.
                            textBox_Prüfschritt.Text = Prüfprogramm_Zeile[i].Substring(
                                Position + 1
                            ).TrimStart();
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('/' == Zeichen[Position])
                        {
                            // '/' marks a comment line. It is ended at once, so text such as "/
                            // M:U.1= ..." is never executed.
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('-' == Zeichen[Position])
                        {
                            // The text after '-' goes to the report only while both switches are
                            // on: Protokoll, and ProtokollEin, which '(' and ')' lines turn on and
                            // off. For example, "- Sample 3" passes " Sample 3", leading space
                            // included.
                            if (Form_Messmodul.Messen.Protokoll &
                                Form_Messmodul.Messen.ProtokollEin)
                            {
                                Protokollkommentar(Prüfprogramm_Zeile[i].Substring(Position + 1));
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('#' == Zeichen[Position])
                        {
                            // '#' opens all relays. On the port path each of the eight modules is
                            // reset unless it is marked as simulated, while on the LowLevel path
                            // one call resets everything. The stored states in
                            // arr_StatusNEU_KarteNr are left as they were, so a later R on one
                            // card resends its neighbour's shared bits from the state held before
                            // this reset.
                            if (Konfiguration.TestsystemHardware)
                            {
                                if (!Konfiguration.Simulationsmodus_uMatrix[0])
                                {
                                    Relais.nullsetzen(0);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[1])
                                {
                                    Relais.nullsetzen(1);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[2])
                                {
                                    Relais.nullsetzen(2);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[3])
                                {
                                    Relais.nullsetzen(3);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[4])
                                {
                                    Relais.nullsetzen(4);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[5])
                                {
                                    Relais.nullsetzen(5);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[6])
                                {
                                    Relais.nullsetzen(6);
                                }

                                if (!Konfiguration.Simulationsmodus_uMatrix[7])
                                {
                                    Relais.nullsetzen(7);
                                }
                            }
                            else
                            {
                                LowLevel.WR.Nullsetzen();
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('(' == Zeichen[Position])
                        {
                            // '(' and ')' take effect at once for the following '-' lines. Within
                            // this method, only the '-' branch reads ProtokollEin.
                            Form_Messmodul.Messen.ProtokollEin = true;
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (')' == Zeichen[Position])
                        {
                            Form_Messmodul.Messen.ProtokollEin = false;
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Zeichen[Position] == 'N' ||
                                 Zeichen[Position] == 'n')
                        {
                            // N lines are skipped entirely while instruments are simulated.
                            // Because that test shares one condition with the ':' check, a
                            // malformed N line raises no syntax box in simulation either.
                            if (':' == Zeichen[Position + 1] &&
                                !Konfiguration.
                                    Simulationsmodus_Messgeräte)
                            {
                                if (Zeichen[Position + 2] == 'R' ||
                                    Zeichen[Position + 2] == 'r')
                                {
                                    // The layout is "N:R.d.c= value": the device digit at Position
                                    // + 4, the channel character at Position + 6 and '=' at
                                    // Position + 7. For example, "N:R.1.2= 5.00" gives device
                                    // index 0, channel '2' and the value "5.00".
                                    if (('.' == Zeichen[Position + 3]) &&
                                        ('.' == Zeichen[Position + 5]) &&
                                        ('=' == Zeichen[Position + 7]))
                                    {
                                        // The device digit is 1-based in the file and 0-based in
                                        // the configuration arrays. Only a single digit is read,
                                        // so at most devices 1..9 can be addressed.
                                        Gerät_Nr = Convert.ToInt16(
                                                Zeichen[Position + 4].ToString()) -
                                            1;
                                        Kanalzeichen = Zeichen[Position + 6];
                                        // Substring(9) is an absolute offset. It matches the
                                        // layout when the line starts with N, and it skips the
                                        // prefix plus one character after '='.
                                        Wert = Prüfprogramm_Zeile[i].Substring(
                                            9
                                        ).Trim();
                                        // Only devices configured as type 'S' accept this command.
                                        // For any other type the line is silently ignored.
                                        if ('S' == Konfiguration.
                                                RS232_Messgerätetyp_[Gerät_Nr] ||
                                            's' == Konfiguration.
                                                RS232_Messgerätetyp_[Gerät_Nr])
                                        {
                                            // Only device indexes 0..3 have a case. A command for
                                            // any other index sends nothing and shows nothing.
                                            switch (Gerät_Nr)
                                            {
                                                case 0:
                                                    // The channel is selected first with "SEL", then the
                                                    // value is set with "SET". Each command is followed
                                                    // by a read of the reply, and a reply containing '!'
                                                    // is treated as a device error. Reading after each
                                                    // write also keeps replies from piling up for the
                                                    // next command.
                                                    ASRLInstrument1_VisaFormattedIO488.WriteString(
                                                        "SEL " + Kanalzeichen + "\r",
                                                        true);
                                                    // The reply to SEL is read and checked for '!'. The
                                                    // error box does not stop the SET that follows.
                                                    if (ASRLInstrument1_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        MessageBox.Show("HM7044 Fehler");
                                                    }

                                                    // The value text is sent exactly as written in the
                                                    // step file, for example "SET 5.00\r". No number
                                                    // conversion happens on this path.
                                                    ASRLInstrument1_VisaFormattedIO488.WriteString(
                                                        "SET " + Wert + "\r",
                                                        true);
                                                    if (!ASRLInstrument1_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        // A reply without '!' ends the case. Otherwise the
                                                        // box below is shown before the case ends.
                                                        break;
                                                    }

                                                    MessageBox.Show("HM7044 Fehler");
                                                    break;

                                                // Cases 1 to 3 repeat the sequence of case 0 on the
                                                // second, third and fourth serial instrument object.
                                                case 1:
                                                    ASRLInstrument2_VisaFormattedIO488.WriteString(
                                                        "SEL " + Kanalzeichen + "\r",
                                                        true);
                                                    if (ASRLInstrument2_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        MessageBox.Show("HM7044 Fehler");
                                                    }

                                                    ASRLInstrument2_VisaFormattedIO488.WriteString(
                                                        "SET " + Wert + "\r",
                                                        true);
                                                    if (!ASRLInstrument2_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        break;
                                                    }

                                                    MessageBox.Show("HM7044 Fehler");
                                                    break;

                                                case 2:
                                                    ASRLInstrument3_VisaFormattedIO488.WriteString(
                                                        "SEL " + Kanalzeichen + "\r",
                                                        true);
                                                    if (ASRLInstrument3_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        MessageBox.Show("HM7044 Fehler");
                                                    }

                                                    ASRLInstrument3_VisaFormattedIO488.WriteString(
                                                        "SET " + Wert + "\r",
                                                        true);
                                                    if (!ASRLInstrument3_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        break;
                                                    }

                                                    MessageBox.Show("HM7044 Fehler");
                                                    break;

                                                case 3:
                                                    ASRLInstrument4_VisaFormattedIO488.WriteString(
                                                        "SEL " + Kanalzeichen + "\r",
                                                        true);
                                                    if (ASRLInstrument4_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        MessageBox.Show("HM7044 Fehler");
                                                    }

                                                    ASRLInstrument4_VisaFormattedIO488.WriteString(
                                                        "SET " + Wert + "\r",
                                                        true);
                                                    if (!ASRLInstrument4_VisaFormattedIO488.ReadString().Contains(
                                                            "!"))
                                                    {
                                                        break;
                                                    }

                                                    MessageBox.Show("HM7044 Fehler");
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                        MessageBox.Show(
                                            "Syntaxfehler in Befehl N:R.x.y=");
                                }
                                else if (Zeichen[Position + 2] != 'U' &&
                                         Zeichen[Position + 2] !=
                                             'u')
                                {
                                    // N:1.c= value and N:2.c= value write a value in tenths to the
                                    // LowLevel card 7 (group 1) or card 14 (group 2). The channel
                                    // digit c picks register 1, 3 or 2. For example, "12.5"
                                    // becomes 125.
                                    if (Zeichen[Position + 2] == '1')
                                    {
                                        // The layout is "N:g.c= value", with group digit g, the
                                        // channel digit at Position + 4 and the value from
                                        // Position + 7. The space after '=' is required, so
                                        // "N:1.2=12.5" fails this test and does nothing, without a
                                        // message.
                                        if ('.' == Zeichen[Position + 3] &&
                                            '=' ==
                                                Zeichen[Position + 5] &&
                                            ' ' ==
                                                Zeichen[Position + 6])
                                        {
                                            Zehntelwert_Gruppe1 = Convert.ToInt16(
                                                Convert.ToDouble(
                                                    Prüfprogramm_Zeile[i].Substring(
                                                        Position + 7).Replace(
                                                        '.',
                                                        ',')) * 10.0);
                                            // Channel 1 writes register 1, channel 2 register 3
                                            // and channel 3 register 2 of card 7. Any other
                                            // channel character writes nothing.
                                            switch (Zeichen[Position + 4])
                                            {
                                                case '1':
                                                    LowLevel.WR.karte(
                                                        1u, 7u, (
                                                            uint)Zehntelwert_Gruppe1);
                                                    break;

                                                case '2':
                                                    LowLevel.WR.karte(
                                                        3u, 7u, (
                                                            uint)Zehntelwert_Gruppe1);
                                                    break;

                                                case '3':
                                                    LowLevel.WR.karte(
                                                        2u, 7u, (
                                                            uint)Zehntelwert_Gruppe1);
                                                    break;
                                            }
                                        }
                                    }
                                    else if (Zeichen[Position + 2] == '2')
                                    {
                                        if ('.' == Zeichen[Position + 3] &&
                                            '=' ==
                                                Zeichen[Position + 5] &&
                                            ' ' ==
                                                Zeichen[Position + 6])
                                        {
                                            // Group 2 uses the same parsing and rounding as group
                                            // 1, and its value goes to card 14 instead of card 7.
                                            Zehntelwert_Gruppe2 = Convert.ToInt16(
                                                Convert.ToDouble(
                                                    Prüfprogramm_Zeile[i].Substring(
                                                        Position + 7).Replace(
                                                        '.',
                                                        ',')) * 10.0);
                                            switch (Zeichen[Position + 4])
                                            {
                                                case '1':
                                                    LowLevel.WR.karte(
                                                        1u, 14u, (
                                                            uint)Zehntelwert_Gruppe2);
                                                    break;

                                                case '2':
                                                    LowLevel.WR.karte(
                                                        3u, 14u, (
                                                            uint)Zehntelwert_Gruppe2);
                                                    break;

                                                case '3':
                                                    LowLevel.WR.karte(
                                                        2u, 14u, (
                                                            uint)Zehntelwert_Gruppe2);
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                        MessageBox.Show(
                                            "Syntaxfehler in Befehl N:R.x=");
                                }
                            }

                            // The N branch always ends the line, whether a value was sent,
                            // rejected or skipped in simulation.
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Zeichen[Position] == 'I' ||
                                 Zeichen[Position] == 'i')
                        {
                            if (':' == Zeichen[Position + 1])
                            {
                                if (!Konfiguration.Simulationsmodus_Messgeräte)
                                {
                                    if (Zeichen[Position + 2] == 'U' ||
                                        Zeichen[Position + 2] == 'u')
                                    {
                                        if ('.' == Zeichen[Position + 3])
                                        {
                                            // For example, "I:U.2= ..." gives index 1, the second
                                            // entry of USB_Messgerät_Typ_.
                                            Init_USB_Gerät_Nr = Convert.ToInt16(
                                                    Zeichen[Position + 4].ToString()) -
                                                1;
                                            // USB devices are usable only when configured as type
                                            // "V" or "A". Otherwise the form is closed, which ends
                                            // the test.
                                            if ("V" == Konfiguration.
                                                    USB_Messgerät_Typ_[Init_USB_Gerät_Nr] ||
                                                "A" ==
                                                    Konfiguration.USB_Messgerät_Typ_[Init_USB_Gerät_Nr])
                                            {
                                                // For example, "I:U.1= *RST" stores "*RST". Offset 7
                                                // is fixed, so exactly one character after '=' is
                                                // skipped before the init text.
                                                initString = Prüfprogramm_Zeile[i].Substring(
                                                    7).Trim();
                                                InitUSBgerät(Init_USB_Gerät_Nr);
                                            }
                                            else
                                            {
                                                // The box shows the 0-based index, so device 1 in
                                                // the file is reported as 0.
                                                MessageBox.Show(
                                                    "USB Gerät " +
                                                    Init_USB_Gerät_Nr +
                                                    " ist in der Systemkonfiguration deaktiviert!");
                                                Close();
                                            }
                                        }
                                        else
                                        {
                                            // Shown when the character after "I:U" is not '.'.
                                            MessageBox.Show(
                                                "Syntax: I:U.1= <String>\n        I:R.1= <String>\n        I:1= <String>");
                                        }
                                    }
                                    else if (Zeichen[Position + 2] ==
                                                 'R' ||
                                             Zeichen[Position + 2] ==
                                                 'r')
                                    {
                                        // An "I:R" line without '.' after R ends without any
                                        // message.
                                        if ('.' == Zeichen[Position + 3])
                                        {
                                            Init_RS232_Gerät_Nr = Convert.ToInt16(
                                                    Zeichen[Position + 4].ToString()) -
                                                1;
                                            // RS232 devices are usable only with types G, L, S, T
                                            // or U, in either case. Otherwise the form is closed.
                                            if ('G' != Konfiguration.
                                                    RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'g' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'L' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'l' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'S' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                's' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'T' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                't' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'U' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr] &&
                                                'u' !=
                                                    Konfiguration.RS232_Messgerätetyp_[Init_RS232_Gerät_Nr])
                                            {
                                                // The message shows the 0-based index, as in the USB
                                                // branch.
                                                MessageBox.Show(
                                                    "RS232 Gerät " +
                                                    Init_RS232_Gerät_Nr +
                                                    " ist in der Systemkonfiguration deaktiviert!");
                                                Close();
                                            }
                                            else
                                            {
                                                // The same fixed offset 7 is used as for USB, so
                                                // "I:R.1= text" stores "text".
                                                initString = Prüfprogramm_Zeile[i].Substring(
                                                    7).Trim();
                                                InitRS232gerät(Init_RS232_Gerät_Nr);
                                            }
                                        }
                                    }
                                    else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                             Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                             Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                             Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                             Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                             Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                             Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                    {
                                        // The GPIB address is the single hex digit after "I:", so
                                        // addresses 1..15 are possible. The decoding gives 0 only
                                        // if no digit matched, which the outer check already
                                        // prevents.
                                        GPIB_Adresse = 0;
                                        if (Zeichen[Position + 2] == '1')
                                        {
                                            GPIB_Adresse = 1;
                                        }

                                        if (Zeichen[Position + 2] == '2')
                                        {
                                            GPIB_Adresse = 2;
                                        }

                                        if (Zeichen[Position + 2] == '3')
                                        {
                                            GPIB_Adresse = 3;
                                        }

                                        if (Zeichen[Position + 2] == '4')
                                        {
                                            GPIB_Adresse = 4;
                                        }

                                        if (Zeichen[Position + 2] == '5')
                                        {
                                            GPIB_Adresse = 5;
                                        }

                                        if (Zeichen[Position + 2] == '6')
                                        {
                                            GPIB_Adresse = 6;
                                        }

                                        if (Zeichen[Position + 2] == '7')
                                        {
                                            GPIB_Adresse = 7;
                                        }

                                        if (Zeichen[Position + 2] == '8')
                                        {
                                            GPIB_Adresse = 8;
                                        }

                                        if (Zeichen[Position + 2] == '9')
                                        {
                                            GPIB_Adresse = 9;
                                        }

                                        if (Zeichen[Position + 2] == 'A' ||
                                            Zeichen[Position + 2] == 'a')
                                        {
                                            GPIB_Adresse = 10;
                                        }

                                        if (Zeichen[Position + 2] == 'B' ||
                                            Zeichen[Position + 2] == 'b')
                                        {
                                            GPIB_Adresse = 11;
                                        }

                                        if (Zeichen[Position + 2] == 'C' ||
                                            Zeichen[Position + 2] == 'c')
                                        {
                                            GPIB_Adresse = 12;
                                        }

                                        if (Zeichen[Position + 2] == 'D' ||
                                            Zeichen[Position + 2] == 'd')
                                        {
                                            GPIB_Adresse = 13;
                                        }

                                        if (Zeichen[Position + 2] == 'E' ||
                                            Zeichen[Position + 2] == 'e')
                                        {
                                            GPIB_Adresse = 14;
                                        }

                                        if (Zeichen[Position + 2] == 'F' ||
                                            Zeichen[Position + 2] == 'f')
                                        {
                                            GPIB_Adresse = 15;
                                        }

                                        // Offset 5 skips "I:h= ", so "I:A= *RST" sends "*RST" to
                                        // address 10.
                                        Form_Messmodul.IEEE.GPIB_init(
                                            GPIB_Adresse, Prüfprogramm_Zeile[i].Substring(
                                                5).Trim());
                                    }
                                }
                            }
                            else if (Zeichen[Position + 1] != 'F' &&
                                     Zeichen[Position + 1] !=
                                         'f')
                            {
                                // Lines whose second character is F, such as IF lines, pass here
                                // silently and end. So IF lines have no effect in this method.
                                MessageBox.Show(
                                    "Auf den Befehl I folgt ein Doppelpunkt!" + '\n' +
                                    "ODER" + '\n' +
                                    "der Befehl IF ERROR ist falsch geschrieben!",
                                    "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().Trim().StartsWith("goto"))
                        {
                            // For example, "GOTO Ende" gives "Ende". Offset 5 skips "goto" and one
                            // separator character.
                            Sprungmarke = Prüfprogramm_Zeile[i].Trim().Substring(
                                5).Trim();
                            Position = Prüfprogramm_Zeile[i].Length;
                            // "GOTO **" jumps to the label held in Messen.Sprungziel, which is set
                            // outside this method. If no target is set, the line does nothing.
                            if (Form_Messmodul.Messen.Sprungziel != null &
                                "**" == Sprungmarke)
                            {
                                // The search does not stop at the first hit, so with duplicate
                                // label names the last one in the file wins.
                                for (LabelNr_Sprungziel = 0;
                                     LabelName.Length > LabelNr_Sprungziel;
                                     LabelNr_Sprungziel++)
                                {
                                    if (LabelName[LabelNr_Sprungziel] ==
                                            Form_Messmodul.Messen.Sprungziel)
                                    {
                                        i = LabelZeile[LabelNr_Sprungziel];
                                    }
                                }
                            }
                            else
                            {
                                // A plain GOTO searches LabelName for the written name. An unknown
                                // name leaves i unchanged, and the run continues on the next line.
                                if ("**" != Sprungmarke)
                                {
                                    for (LabelNr_Sprungmarke = 0;
                                         LabelName.Length > LabelNr_Sprungmarke;
                                         LabelNr_Sprungmarke++)
                                    {
                                        if (LabelName[LabelNr_Sprungmarke] == Sprungmarke)
                                        {
                                            i = LabelZeile[LabelNr_Sprungmarke];
                                        }
                                    }
                                }
                            }
                        }
                        else if (Zeichen[Position] == 'M' ||
                                 Zeichen[Position] == 'm')
                        {
                            if (Program.DEBUGMODE)
                            {
                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                    "\r\n >Messung durchführen<");
                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                    "  ==================\n");
                            }

                            // The factor is reset for every measurement so a factor from a
                            // previous line never carries over.
                            Form_Messmodul.Messen.Messfaktor = 1.0;
                            if (':' == Zeichen[Position + 1])
                            {
                                // The form is raised before measuring so that the value display
                                // and the buttons are in front.
                                BringToFront();
                                // These values are reset for every M line: both device numbers,
                                // channel 0 for single-channel devices, GPIB address 0 and no jump
                                // label.
                                USB_Gerät_Nr = 0;
                                RS232_Gerät_Nr = 0;
                                Kanal = 0;
                                bt = 0;
                                Sprungziel = null;
                                if (!Konfiguration.
                                        Simulationsmodus_Messgeräte)
                                {
                                    // The caption is set back to the normal text here, because the
                                    // simulation branch changes it to ask for input.
                                    label6.Text = "Messwert";
                                    // The offset of the parameter text depends on the prefix form.
                                    // "M:U.1=" and "M:R.1=" use 6, "M:R.1.2=" (a multi-channel
                                    // device) uses 8 with the channel digit in Kanal, "M:5.1=" (GPIB
                                    // with a channel) uses 6, and "M:5=" (plain GPIB) uses 4.
                                    if ('.' == Zeichen[Position + 3] ||
                                        '=' == Zeichen[Position + 3])
                                    {
                                        Parameter_Start = 0;
                                        if ('.' == Zeichen[Position + 5])
                                        {
                                            Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                "  USB/RS232-Messgerät mit mehreren Kanälen");
                                            Parameter_Start = 8;
                                            Kanal = Convert.ToInt16(
                                                Zeichen[Position + 6].ToString());
                                        }
                                        else if (Zeichen[Position + 2] ==
                                                     'R' ||
                                                 Zeichen[Position + 2] == 'U')
                                        {
                                            Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                "  USB/RS232-Messgerät mit einem Kanal");
                                            // Only uppercase R and U are tested here. A lowercase
                                            // "m:u.1=" falls into the next branch, which also uses
                                            // offset 6, so the result is the same.
                                            Parameter_Start = 6;
                                        }
                                        else if ('.' == Zeichen[Position + 3])
                                        {
                                            Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                "  GPIB-Messgerät mit mehreren Kanälen");
                                            Parameter_Start = 6;
                                            Convert.ToInt16(
                                                Zeichen[Position + 4].ToString());
                                        }
                                        else if ('=' == Zeichen[Position + 3])
                                        {
                                            Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                "  GPIB-Messgerät mit einem Kanal");
                                            // For example, "M:5= 1 2 3 e" takes the parameter text
                                            // from index 4, giving " 1 2 3 e".
                                            Parameter_Start = 4;
                                        }

                                        mess = Prüfprogramm_Zeile[i].Substring(Position + Parameter_Start);
                                        // The text is split on single spaces, and the part before
                                        // the first space is the unused field 0. For example, "=
                                        // 1,0 2,0 3,0 e" gives 5 fields: "", min, nominal, max and
                                        // mode. Double spaces create empty fields and change the
                                        // count.
                                        MessParameter = mess.Split(
                                            ' '
                                        );
                                        if (Program.DEBUGMODE)
                                        {
                                            Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                "\r\n    string mess = " + mess);
                                            for (Parameter_Nr = 0;
                                                 MessParameter.Length > Parameter_Nr;
                                                 Parameter_Nr++)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "      string MessParameter[" +
                                                    Parameter_Nr +
                                                    "] = " + MessParameter[Parameter_Nr]);
                                            }
                                        }

                                        // There are three accepted forms. With 5 fields the line
                                        // is min nom max mode. With 6 fields it is either min nom
                                        // max factor mode (mode e/d/w) or min nom max mode label
                                        // (mode f/g). With 7 fields it is min nom max factor mode
                                        // label.
                                        if (5 <=
                                                MessParameter.Length &
                                                7 >=
                                                    MessParameter.Length)
                                        {
                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "\r\nAnzahl der Befehlsparameter OK, Start der Auswertung...");
                                            }

                                            // Only the first character of the mode field is used,
                                            // so the mode must be a single letter. Convert.ToChar
                                            // throws on longer text.
                                            if (MessParameter.Length == 5)
                                            {
                                                // Five fields carry no factor and no jump label. Any
                                                // single letter is accepted as the mode here, but a
                                                // letter other than e, d, w, f or g, in either case,
                                                // leads to no measurement below.
                                                Form_Messmodul.Messen.Messart =
                                                    Convert.ToChar(
                                                        MessParameter[4]);
                                                Form_Messmodul.Messen.Messfaktor = 1.0;
                                                Sprungziel = null;
                                            }
                                            else if (MessParameter.Length == 6)
                                            {
                                                // With 6 fields the meaning is decided by content.
                                                // If field 5 is e, d or w, then field 4 is the
                                                // factor. If field 4 is f or g, then field 5 is the
                                                // jump label.
                                                if ("e" ==
                                                        MessParameter[5].ToLower() ||
                                                    "d" ==
                                                        MessParameter[5].ToLower() ||
                                                    "w" ==
                                                        MessParameter[5].ToLower())
                                                {
                                                    // For example, "M:U.1= 3,0 2,0 1,0 10 d" has six
                                                    // fields and ends in d, so the factor is 10 and the
                                                    // mode is d.
                                                    Form_Messmodul.Messen.Messart =
                                                        Convert.ToChar(
                                                            MessParameter[5]);
                                                    Form_Messmodul.Messen.Messfaktor =
                                                        Convert.ToDouble(
                                                            MessParameter[4].Replace(
                                                                '.',
                                                                ','));
                                                    Sprungziel = null;
                                                }
                                                else if ("f" ==
                                                             MessParameter[4].ToLower() ||
                                                         "g" ==
                                                             MessParameter[4].ToLower()
                                                )
                                                {
                                                    // For example, "M:U.2= 1,0 2,0 3,0 f abgl" ends in a
                                                    // label, so the mode is f and a failing reading
                                                    // jumps to "abgl".
                                                    Form_Messmodul.Messen.Messart =
                                                        Convert.ToChar(
                                                            MessParameter[4]);
                                                    Form_Messmodul.Messen.Messfaktor = 1.0;
                                                    Sprungziel = MessParameter[5];
                                                }
                                                else
                                                {
                                                    // Messart is not assigned on this path, so the mode
                                                    // left by the previous M line is used below.
                                                    MessageBox.Show(
                                                        "Syntaxfehler in Zeile " + i);
                                                }
                                            }
                                            else if (MessParameter.Length == 7)
                                            {
                                                // For example, "M:U.5= 3,0 4,0 5,0 10 g abgl" gives
                                                // factor 10, mode g and label "abgl".
                                                Form_Messmodul.Messen.Messart =
                                                    Convert.ToChar(
                                                        MessParameter[5]);
                                                Form_Messmodul.Messen.Messfaktor =
                                                    Convert.ToDouble(
                                                        MessParameter[4].Replace(
                                                            '.',
                                                            ','));
                                                Sprungziel = MessParameter[6];
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Messart = " +
                                                    Form_Messmodul.Messen.Messart);
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Messfaktor = " +
                                                    Form_Messmodul.Messen.Messfaktor);
                                            }

                                            if (Program.DEBUGMODE &&
                                                Sprungziel != null)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Sprungziel = " +
                                                    Sprungziel);
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "\r\nSollwerte werden ausgewertet...\r\n");
                                            }

                                            // Limits accept both "1.5" and "1,5", because the
                                            // point is turned into a comma before parsing with the
                                            // current culture. Field 2, the nominal value, is
                                            // stored and shown in debug output, but it takes no
                                            // part in the pass and fail checks of this method.
                                            Form_Messmodul.Messen.SollwertMin = Convert.ToDouble(
                                                MessParameter[1].Replace(
                                                    '.',
                                                    ','));
                                            Form_Messmodul.Messen.Sollwert = Convert.ToDouble(
                                                MessParameter[2].Replace(
                                                    '.',
                                                    ','));
                                            Form_Messmodul.Messen.SollwertMax = Convert.ToDouble(
                                                MessParameter[3].Replace(
                                                    '.',
                                                    ','));
                                            // Limits given in reverse order are swapped, so the
                                            // range checks below can assume min ≤ max.
                                            if (Form_Messmodul.Messen.SollwertMin >
                                                Form_Messmodul.Messen.SollwertMax)
                                            {
                                                if (Program.DEBUGMODE)
                                                {
                                                    Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                        "  Min>Max --> werden ausgetauscht...");
                                                }

                                                Tauschwert = Form_Messmodul.Messen.SollwertMin;
                                                Form_Messmodul.Messen.SollwertMin =
                                                    Form_Messmodul.Messen.SollwertMax;
                                                Form_Messmodul.Messen.SollwertMax =
                                                    Tauschwert;
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Sollwerte - unformatiert");
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Messen.SollwertMin = " + Form_Messmodul.Messen.SollwertMin);
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Messen.Sollwert = " + Form_Messmodul.Messen.Sollwert);
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Messen.SollwertMax = " + Form_Messmodul.Messen.SollwertMax);
                                            }

                                            // Decimals shown depend on magnitude: from 100000 up,
                                            // 0 decimals; from 10000, 1; from 1000, 2; below that,
                                            // 3. For example, 12345.678 is shown with one decimal.
                                            // Negative values use the absolute value with a
                                            // leading '-', and positive ones get a leading space,
                                            // so the sign column lines up.
                                            if (Form_Messmodul.Messen.SollwertMin >=
                                                0.0)
                                            {
                                                if (Form_Messmodul.Messen.SollwertMin /
                                                    100000.0 >= 1.0)
                                                {
                                                    textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F0}";
                                                }
                                                else if (Form_Messmodul.Messen.SollwertMin /
                                                         10000.0 >= 1.0)
                                                {
                                                    textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F1}";
                                                }
                                                else if (Form_Messmodul.Messen.SollwertMin /
                                                         1000.0 >= 1.0)
                                                {
                                                    textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F2}";
                                                }
                                                else
                                                {
                                                    textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F3}";
                                                }
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMin *
                                                     -1.0 / 100000.0 >= 1.0)
                                            {
                                                // For example, a minimum of -1234.5 is shown with
                                                // two decimals after the '-', and -0.2 with three.
                                                textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F0}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMin *
                                                     -1.0 / 10000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F1}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMin *
                                                     -1.0 / 1000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F2}";
                                            }
                                            else
                                            {
                                                textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F3}";
                                            }

                                            // The maximum follows the same magnitude and sign
                                            // rules as the minimum above.
                                            if (Form_Messmodul.Messen.SollwertMax >=
                                                0.0)
                                            {
                                                if (Form_Messmodul.Messen.
                                                        SollwertMax /
                                                    100000.0 >=
                                                    1.0)
                                                {
                                                    textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F0}";
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             SollwertMax /
                                                         10000.0 >=
                                                         1.0)
                                                {
                                                    textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F1}";
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             SollwertMax /
                                                         1000.0 >=
                                                         1.0)
                                                {
                                                    textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F2}";
                                                }
                                                else
                                                {
                                                    textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F3}";
                                                }
                                            }
                                            else if (Form_Messmodul.Messen.
                                                         SollwertMax *
                                                     -1.0 /
                                                     100000.0 >=
                                                     1.0)
                                            {
                                                textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F0}";
                                            }
                                            else if (Form_Messmodul.Messen.
                                                         SollwertMax *
                                                     -1.0 /
                                                     10000.0 >=
                                                     1.0)
                                            {
                                                textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F1}";
                                            }
                                            else if (Form_Messmodul.Messen.
                                                         SollwertMax *
                                                     -1.0 /
                                                     1000.0 >=
                                                     1.0)
                                            {
                                                textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F2}";
                                            }
                                            else
                                            {
                                                textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F3}";
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  Sollwerte - formatiert für textBox");
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  textBox_Sollwert_Min.Text = " +
                                                    textBox_Sollwert_Min.Text);
                                            }

                                            if (Program.DEBUGMODE)
                                            {
                                                Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                    "  textBox_Sollwert_Max.Text = " +
                                                    textBox_Sollwert_Max.Text);
                                            }

                                            // Single measurement (e or d). One reading is taken
                                            // and checked. On a pass the result is logged. On a
                                            // fail the mode is changed to 'd', so the continuous
                                            // loop below takes over and the operator must decide.
                                            if ('e' == Form_Messmodul.Messen.Messart ||
                                                'E' == Form_Messmodul.Messen.Messart ||
                                                'd' == Form_Messmodul.Messen.Messart ||
                                                'D' == Form_Messmodul.Messen.Messart
                                            )
                                            {
                                                if (Program.DEBUGMODE)
                                                {
                                                    Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                        "\r\nEinzelmessung...");
                                                }

                                                // The device index is the digit at Position + 4, 1-based
                                                // in the file. For RS232 devices the channel from
                                                // the prefix is passed along.
                                                if (Zeichen[Position + 2] ==
                                                        'R' ||
                                                    Zeichen[Position + 2] == 'r')
                                                {
                                                    // Kanal is 0 unless the line used the "M:R.d.c="
                                                    // form.
                                                    RS232_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_RS232_Gerät(RS232_Gerät_Nr, Kanal);
                                                }
                                                else if (Zeichen[Position + 2] ==
                                                             'U' ||
                                                         Zeichen[Position + 2] ==
                                                             'u')
                                                {
                                                    // USB devices take no channel argument, so the
                                                    // device digit is their only address.
                                                    USB_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_USB_Gerät(USB_Gerät_Nr);
                                                }
                                                else if (Zeichen[Position + 2] == 'Q' ||
                                                         Zeichen[Position + 2] ==
                                                             'q')
                                                {
                                                    // M:Q.h= reads GPIB address h, a hex digit at Position +
                                                    // 4.
                                                    if (Zeichen[Position + 4] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 4] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 4] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 4] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 4] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 4] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 4] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 4] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 4] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 4] == 'A' ||
                                                        Zeichen[Position + 4] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 4] == 'B' ||
                                                        Zeichen[Position + 4] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 4] == 'C' ||
                                                        Zeichen[Position + 4] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 4] == 'D' ||
                                                        Zeichen[Position + 4] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 4] == 'E' ||
                                                        Zeichen[Position + 4] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 4] == 'F' ||
                                                        Zeichen[Position + 4] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    // For GPIB the reading is returned and stored here.
                                                    // The USB and RS232 calls set the measured value
                                                    // themselves.
                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }
                                                else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                                         Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                                         Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                                         Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                                         Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                                         Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                                         Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                                {
                                                    // M:h= with a hex digit directly after "M:" reads
                                                    // that GPIB address.
                                                    if (Zeichen[Position + 2] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 2] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 2] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 2] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 2] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 2] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 2] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 2] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 2] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 2] == 'A' ||
                                                        Zeichen[Position + 2] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 2] == 'B' ||
                                                        Zeichen[Position + 2] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 2] == 'C' ||
                                                        Zeichen[Position + 2] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 2] == 'D' ||
                                                        Zeichen[Position + 2] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 2] == 'E' ||
                                                        Zeichen[Position + 2] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 2] == 'F' ||
                                                        Zeichen[Position + 2] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    // The digit right after "M:" is decoded the same way
                                                    // as in the Q form, where it sits two places later.
                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }

                                                // The value is formatted for display before the
                                                // limit check. Both limits are inclusive.
                                                Messwert_formatieren();
                                                // '&' evaluates both comparisons. A NaN reading
                                                // makes all three tests false, so it is neither
                                                // shown nor logged and the mode stays as it was.
                                                if (Form_Messmodul.Messen.
                                                            Messwert >=
                                                        Form_Messmodul.Messen.SollwertMin &
                                                    (Form_Messmodul.Messen.
                                                         Messwert <=
                                                     Form_Messmodul.Messen.SollwertMax
                                                    ))
                                                {
                                                    // MesswertAnzeige gets 0 for inside the limits, -1
                                                    // for below and 1 for above. Only a pass is logged
                                                    // here. A fail is logged by the continuous loop once
                                                    // the operator ends it.
                                                    MesswertAnzeige(
                                                        0);
                                                    Protokollzeile();
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             Messwert <
                                                         Form_Messmodul.Messen.
                                                             SollwertMin)
                                                {
                                                    MesswertAnzeige(
                                                        -1);
                                                    Form_Messmodul.Messen.Messart = 'd';
                                                    // Refresh repaints the form at once, so the fail
                                                    // display is visible before the loop below starts
                                                    // reading again.
                                                    Refresh();
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             Messwert >
                                                         Form_Messmodul.Messen.
                                                             SollwertMax)
                                                {
                                                    MesswertAnzeige(
                                                        1);
                                                    Form_Messmodul.Messen.Messart = 'd';
                                                    Refresh();
                                                }
                                            }

                                            // Continuous measurement (d, including a failed single
                                            // measurement). The reading repeats until
                                            // Messen.weiter becomes true, which is set outside
                                            // this method. The display shows pass or fail on every
                                            // pass through the loop, and only the final reading is
                                            // logged.
                                            if ('d' == Form_Messmodul.Messen.Messart ||
                                                'D' == Form_Messmodul.Messen.Messart
                                            )
                                            {
                                                // The continue and abort buttons appear only while
                                                // this loop runs. Focus puts the keyboard on the
                                                // continue button.
                                                button_weiter.Visible = true;
                                                button_weiter.Focus();
                                                button_abbruch.Visible = true;
                                                // Nothing inside this loop sets weiter. It ends only
                                                // when weiter is set outside this method, which can
                                                // happen while DoEvents at the bottom lets pending
                                                // events run.
                                                while (!Form_Messmodul.Messen.weiter)
                                                {
                                                    // Readings repeat back to back with no delay. Each
                                                    // pass reads the device, formats the value and shows
                                                    // pass or fail.
                                                    if (Zeichen[Position + 2] == 'U' ||
                                                        Zeichen[Position + 2] ==
                                                            'u')
                                                    {
                                                        USB_Gerät_Nr = Convert.ToInt16(
                                                                Zeichen[Position + 4].ToString()) -
                                                            1;
                                                        Messung_USB_Gerät(USB_Gerät_Nr);
                                                    }
                                                    else if (Zeichen[Position + 2] ==
                                                                 'R' ||
                                                             Zeichen[Position + 2] ==
                                                                 'r')
                                                    {
                                                        RS232_Gerät_Nr = Convert.ToInt16(
                                                                Zeichen[Position + 4].ToString()) -
                                                            1;
                                                        Messung_RS232_Gerät(RS232_Gerät_Nr, Kanal);
                                                    }
                                                    else if (Zeichen[Position + 2] ==
                                                                 'Q' ||
                                                             Zeichen[Position + 2] ==
                                                                 'q')
                                                    {
                                                        if (Zeichen[Position + 4] ==
                                                            '1')
                                                        {
                                                            bt = 1;
                                                        }

                                                        if (Zeichen[Position + 4] == '2')
                                                        {
                                                            bt = 2;
                                                        }

                                                        if (Zeichen[Position + 4] == '3')
                                                        {
                                                            bt = 3;
                                                        }

                                                        if (Zeichen[Position + 4] == '4')
                                                        {
                                                            bt = 4;
                                                        }

                                                        if (Zeichen[Position + 4] == '5')
                                                        {
                                                            bt = 5;
                                                        }

                                                        if (Zeichen[Position + 4] == '6')
                                                        {
                                                            bt = 6;
                                                        }

                                                        if (Zeichen[Position + 4] == '7')
                                                        {
                                                            bt = 7;
                                                        }

                                                        if (Zeichen[Position + 4] == '8')
                                                        {
                                                            bt = 8;
                                                        }

                                                        if (Zeichen[Position + 4] == '9')
                                                        {
                                                            bt = 9;
                                                        }

                                                        if (Zeichen[Position + 4] == 'A' ||
                                                            Zeichen[Position + 4] ==
                                                                'a')
                                                        {
                                                            bt = 10;
                                                        }

                                                        if (Zeichen[Position + 4] == 'B' ||
                                                            Zeichen[Position + 4] ==
                                                                'b')
                                                        {
                                                            bt = 11;
                                                        }

                                                        if (Zeichen[Position + 4] == 'C' ||
                                                            Zeichen[Position + 4] ==
                                                                'c')
                                                        {
                                                            bt = 12;
                                                        }

                                                        if (Zeichen[Position + 4] == 'D' ||
                                                            Zeichen[Position + 4] ==
                                                                'd')
                                                        {
                                                            bt = 13;
                                                        }

                                                        if (Zeichen[Position + 4] == 'E' ||
                                                            Zeichen[Position + 4] ==
                                                                'e')
                                                        {
                                                            bt = 14;
                                                        }

                                                        if (Zeichen[Position + 4] == 'F' ||
                                                            Zeichen[Position + 4] ==
                                                                'f')
                                                        {
                                                            bt = 15;
                                                        }

                                                        Form_Messmodul.Messen.Messwert =
                                                            Form_Messmodul.IEEE.GPIB_messen(
                                                                bt);
                                                    }
                                                    else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                                             Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                                             Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                                             Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                                             Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                                             Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                                             Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                                    {
                                                        if (Zeichen[Position + 2] ==
                                                            '1')
                                                        {
                                                            bt = 1;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '2')
                                                        {
                                                            bt = 2;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '3')
                                                        {
                                                            bt = 3;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '4')
                                                        {
                                                            bt = 4;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '5')
                                                        {
                                                            bt = 5;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '6')
                                                        {
                                                            bt = 6;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '7')
                                                        {
                                                            bt = 7;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '8')
                                                        {
                                                            bt = 8;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '9')
                                                        {
                                                            bt = 9;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'A' ||
                                                            Zeichen[Position + 2] ==
                                                                'a')
                                                        {
                                                            bt = 10;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'B' ||
                                                            Zeichen[Position + 2] ==
                                                                'b')
                                                        {
                                                            bt = 11;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'C' ||
                                                            Zeichen[Position + 2] ==
                                                                'c')
                                                        {
                                                            bt = 12;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'D' ||
                                                            Zeichen[Position + 2] ==
                                                                'd')
                                                        {
                                                            bt = 13;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'E' ||
                                                            Zeichen[Position + 2] ==
                                                                'e')
                                                        {
                                                            bt = 14;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'F' ||
                                                            Zeichen[Position + 2] ==
                                                                'f')
                                                        {
                                                            bt = 15;
                                                        }

                                                        Form_Messmodul.Messen.Messwert =
                                                            Form_Messmodul.IEEE.GPIB_messen(
                                                                bt);
                                                    }

                                                    Messwert_formatieren();
                                                    if (Form_Messmodul.Messen.
                                                                Messwert >=
                                                            Form_Messmodul.Messen.SollwertMin &
                                                        (Form_Messmodul.Messen.
                                                             Messwert <=
                                                         Form_Messmodul.Messen.
                                                             SollwertMax))
                                                    {
                                                        MesswertAnzeige(
                                                            0);
                                                    }
                                                    else if (Form_Messmodul.
                                                                 Messen.
                                                                 Messwert <
                                                             Form_Messmodul.
                                                                 Messen.
                                                                 SollwertMin
                                                    )
                                                    {
                                                        MesswertAnzeige(
                                                            -1);
                                                    }
                                                    else if (Form_Messmodul.
                                                                 Messen.
                                                                 Messwert >
                                                             Form_Messmodul.
                                                                 Messen.
                                                                 SollwertMax
                                                    )
                                                    {
                                                        MesswertAnzeige(
                                                            1);
                                                    }

                                                    // DoEvents keeps the form responsive during the
                                                    // loop, so the continue and abort buttons can be
                                                    // pressed.
                                                    Application.DoEvents();
                                                }

                                                // The buttons are hidden and the flag is reset after
                                                // logging, so the next measurement starts with
                                                // weiter false again.
                                                Protokollzeile();
                                                button_weiter.Visible = false;
                                                button_abbruch.Visible = false;
                                                Form_Messmodul.Messen.weiter = false;
                                            }
                                            else if ('w' == Form_Messmodul.Messen.Messart ||
                                                     'W' == Form_Messmodul.Messen.Messart
                                            )
                                            {
                                                if (Program.DEBUGMODE)
                                                {
                                                    Debug_Form_Messmodul.Debug_Ausgabe_Zeile(
                                                        "\r\nWartemessung...");
                                                }

                                                // For w, the buttons are shown without moving the
                                                // focus to continue.
                                                button_weiter.Visible = true;
                                                button_abbruch.Visible = true;
                                                // Unlike d, this loop sets weiter itself on the
                                                // first reading inside the limits, so it can end
                                                // without the operator. Readings outside the limits
                                                // keep it running until continue is pressed.
                                                while (!Form_Messmodul.
                                                           Messen.weiter)
                                                {
                                                    if (Zeichen[Position + 2] ==
                                                        'U' ||
                                                        Zeichen[Position + 2] ==
                                                            'u')
                                                    {
                                                        USB_Gerät_Nr = Convert.ToInt16(
                                                                Zeichen[Position + 4].ToString()) -
                                                            1;
                                                        Messung_USB_Gerät(USB_Gerät_Nr);
                                                    }
                                                    else if (Zeichen[Position + 2] ==
                                                                 'R' ||
                                                             Zeichen[Position + 2] ==
                                                                 'r')
                                                    {
                                                        RS232_Gerät_Nr = Convert.ToInt16(
                                                                Zeichen[Position + 4].ToString()) -
                                                            1;
                                                        Messung_RS232_Gerät(RS232_Gerät_Nr, Kanal);
                                                    }
                                                    else if (Zeichen[Position + 2] ==
                                                                 'Q' ||
                                                             Zeichen[Position + 2] ==
                                                                 'q')
                                                    {
                                                        if (Zeichen[Position + 4] ==
                                                            '1')
                                                        {
                                                            bt = 1;
                                                        }

                                                        if (Zeichen[Position + 4] == '2')
                                                        {
                                                            bt = 2;
                                                        }

                                                        if (Zeichen[Position + 4] == '3')
                                                        {
                                                            bt = 3;
                                                        }

                                                        if (Zeichen[Position + 4] == '4')
                                                        {
                                                            bt = 4;
                                                        }

                                                        if (Zeichen[Position + 4] == '5')
                                                        {
                                                            bt = 5;
                                                        }

                                                        if (Zeichen[Position + 4] == '6')
                                                        {
                                                            bt = 6;
                                                        }

                                                        if (Zeichen[Position + 4] == '7')
                                                        {
                                                            bt = 7;
                                                        }

                                                        if (Zeichen[Position + 4] == '8')
                                                        {
                                                            bt = 8;
                                                        }

                                                        if (Zeichen[Position + 4] == '9')
                                                        {
                                                            bt = 9;
                                                        }

                                                        if (Zeichen[Position + 4] == 'A' ||
                                                            Zeichen[Position + 4] ==
                                                                'a')
                                                        {
                                                            bt = 10;
                                                        }

                                                        if (Zeichen[Position + 4] == 'B' ||
                                                            Zeichen[Position + 4] ==
                                                                'b')
                                                        {
                                                            bt = 11;
                                                        }

                                                        if (Zeichen[Position + 4] == 'C' ||
                                                            Zeichen[Position + 4] ==
                                                                'c')
                                                        {
                                                            bt = 12;
                                                        }

                                                        if (Zeichen[Position + 4] == 'D' ||
                                                            Zeichen[Position + 4] ==
                                                                'd')
                                                        {
                                                            bt = 13;
                                                        }

                                                        if (Zeichen[Position + 4] == 'E' ||
                                                            Zeichen[Position + 4] ==
                                                                'e')
                                                        {
                                                            bt = 14;
                                                        }

                                                        if (Zeichen[Position + 4] == 'F' ||
                                                            Zeichen[Position + 4] ==
                                                                'f')
                                                        {
                                                            bt = 15;
                                                        }

                                                        Form_Messmodul.Messen.Messwert =
                                                            Form_Messmodul.IEEE.GPIB_messen(
                                                                bt);
                                                    }
                                                    else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                                             Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                                             Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                                             Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                                             Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                                             Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                                             Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                                    {
                                                        if (Zeichen[Position + 2] ==
                                                            '1')
                                                        {
                                                            bt = 1;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '2')
                                                        {
                                                            bt = 2;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '3')
                                                        {
                                                            bt = 3;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '4')
                                                        {
                                                            bt = 4;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '5')
                                                        {
                                                            bt = 5;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '6')
                                                        {
                                                            bt = 6;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '7')
                                                        {
                                                            bt = 7;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '8')
                                                        {
                                                            bt = 8;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                            '9')
                                                        {
                                                            bt = 9;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'A' ||
                                                            Zeichen[Position + 2] ==
                                                                'a')
                                                        {
                                                            bt = 10;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'B' ||
                                                            Zeichen[Position + 2] ==
                                                                'b')
                                                        {
                                                            bt = 11;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'C' ||
                                                            Zeichen[Position + 2] ==
                                                                'c')
                                                        {
                                                            bt = 12;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'D' ||
                                                            Zeichen[Position + 2] ==
                                                                'd')
                                                        {
                                                            bt = 13;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'E' ||
                                                            Zeichen[Position + 2] ==
                                                                'e')
                                                        {
                                                            bt = 14;
                                                        }

                                                        if (Zeichen[Position + 2] ==
                                                                'F' ||
                                                            Zeichen[Position + 2] ==
                                                                'f')
                                                        {
                                                            bt = 15;
                                                        }

                                                        Form_Messmodul.Messen.Messwert =
                                                            Form_Messmodul.IEEE.GPIB_messen(
                                                                bt);
                                                    }

                                                    Messwert_formatieren();
                                                    if (Form_Messmodul.Messen.
                                                                Messwert >=
                                                            Form_Messmodul.Messen.SollwertMin &
                                                        (Form_Messmodul.Messen.
                                                             Messwert <=
                                                         Form_Messmodul.Messen.
                                                             SollwertMax))
                                                    {
                                                        MesswertAnzeige(
                                                            0);
                                                        Form_Messmodul.Messen.weiter = true;
                                                    }
                                                    else if (Form_Messmodul.
                                                                 Messen.
                                                                 Messwert <
                                                             Form_Messmodul.
                                                                 Messen.
                                                                 SollwertMin
                                                    )
                                                    {
                                                        MesswertAnzeige(
                                                            -1);
                                                    }
                                                    else if (Form_Messmodul.
                                                                 Messen.
                                                                 Messwert >
                                                             Form_Messmodul.
                                                                 Messen.
                                                                 SollwertMax
                                                    )
                                                    {
                                                        MesswertAnzeige(
                                                            1);
                                                    }

                                                    Application.DoEvents();
                                                }

                                                // Only the last reading, the one that ended the
                                                // loop, goes to the report.
                                                Protokollzeile();
                                                button_weiter.Visible = false;
                                                button_abbruch.Visible = false;
                                                // Resetting weiter matters most for w, which set it
                                                // itself. Without this reset, the next d or w
                                                // measurement would not enter its loop at all.
                                                Form_Messmodul.Messen.weiter = false;
                                            }
                                            else if ('f' == Form_Messmodul.Messen.Messart ||
                                                     'F' == Form_Messmodul.Messen.Messart
                                            )
                                            {
                                                // f takes one reading and jumps on a fail. There is
                                                // no operator loop and no button.
                                                if (Zeichen[Position + 2] == 'R' ||
                                                    Zeichen[Position + 2] == 'r')
                                                {
                                                    RS232_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_RS232_Gerät(RS232_Gerät_Nr, Kanal);
                                                }
                                                else if (Zeichen[Position + 2] ==
                                                             'U' ||
                                                         Zeichen[Position + 2] ==
                                                             'u')
                                                {
                                                    USB_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_USB_Gerät(USB_Gerät_Nr);
                                                }
                                                else if (Zeichen[Position + 2] == 'Q' ||
                                                         Zeichen[Position + 2] ==
                                                             'q')
                                                {
                                                    if (Zeichen[Position + 4] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 4] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 4] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 4] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 4] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 4] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 4] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 4] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 4] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 4] == 'A' ||
                                                        Zeichen[Position + 4] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 4] == 'B' ||
                                                        Zeichen[Position + 4] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 4] == 'C' ||
                                                        Zeichen[Position + 4] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 4] == 'D' ||
                                                        Zeichen[Position + 4] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 4] == 'E' ||
                                                        Zeichen[Position + 4] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 4] == 'F' ||
                                                        Zeichen[Position + 4] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }
                                                else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                                         Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                                         Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                                         Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                                         Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                                         Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                                         Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                                {
                                                    if (Zeichen[Position + 2] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 2] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 2] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 2] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 2] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 2] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 2] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 2] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 2] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 2] == 'A' ||
                                                        Zeichen[Position + 2] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 2] == 'B' ||
                                                        Zeichen[Position + 2] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 2] == 'C' ||
                                                        Zeichen[Position + 2] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 2] == 'D' ||
                                                        Zeichen[Position + 2] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 2] == 'E' ||
                                                        Zeichen[Position + 2] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 2] == 'F' ||
                                                        Zeichen[Position + 2] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }

                                                Messwert_formatieren();
                                                if (Form_Messmodul.Messen.
                                                            Messwert >=
                                                        Form_Messmodul.Messen.SollwertMin &
                                                    (Form_Messmodul.Messen.
                                                         Messwert <=
                                                     Form_Messmodul.Messen.SollwertMax
                                                    ))
                                                {
                                                    MesswertAnzeige(
                                                        0);
                                                }
                                                else
                                                {
                                                    // The jump target is searched before the fail
                                                    // display is updated. If the label is unknown, or
                                                    // missing because no label field was given, there is
                                                    // no jump.
                                                    for (LabelNr_Fehlermessung = 0;
                                                         LabelName.Length > LabelNr_Fehlermessung;
                                                         LabelNr_Fehlermessung++)
                                                    {
                                                        // The search does not stop at a hit, so with
                                                        // duplicate label names the last one in the file
                                                        // wins.
                                                        if (LabelName[LabelNr_Fehlermessung] == Sprungziel)
                                                        {
                                                            // The new i takes effect after this line. Position
                                                            // is set to Zeichen.Length further down, and the
                                                            // next i++ resumes after the label.
                                                            i = LabelZeile[LabelNr_Fehlermessung];
                                                        }
                                                    }

                                                    if (Form_Messmodul.Messen.
                                                            Messwert <
                                                        Form_Messmodul.Messen.
                                                            SollwertMin)
                                                    {
                                                        MesswertAnzeige(
                                                            -1);
                                                    }
                                                    else if (Form_Messmodul.
                                                                 Messen.
                                                                 Messwert >
                                                             Form_Messmodul.
                                                                 Messen.
                                                                 SollwertMax
                                                    )
                                                    {
                                                        MesswertAnzeige(
                                                            1);
                                                    }
                                                }

                                                // f logs each reading once, whether it passed or
                                                // failed.
                                                Protokollzeile();
                                                // DoEvents lets pending clicks and paints run
                                                // between measurements, because f and g have no wait
                                                // loop of their own.
                                                Application.DoEvents();
                                            }
                                            else if ('g' == Form_Messmodul.Messen.Messart ||
                                                     'G' == Form_Messmodul.Messen.Messart
                                            )
                                            {
                                                // g is the mirror of f: one reading, with the jump
                                                // made on a pass.
                                                if (Zeichen[Position + 2] == 'R' ||
                                                    Zeichen[Position + 2] == 'r')
                                                {
                                                    RS232_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_RS232_Gerät(RS232_Gerät_Nr, Kanal);
                                                }
                                                else if (Zeichen[Position + 2] ==
                                                             'U' ||
                                                         Zeichen[Position + 2] ==
                                                             'u')
                                                {
                                                    USB_Gerät_Nr = Convert.ToInt16(
                                                            Zeichen[Position + 4].ToString()) -
                                                        1;
                                                    Messung_USB_Gerät(USB_Gerät_Nr);
                                                }
                                                else if (Zeichen[Position + 2] == 'Q' ||
                                                         Zeichen[Position + 2] ==
                                                             'q')
                                                {
                                                    if (Zeichen[Position + 4] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 4] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 4] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 4] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 4] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 4] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 4] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 4] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 4] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 4] == 'A' ||
                                                        Zeichen[Position + 4] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 4] == 'B' ||
                                                        Zeichen[Position + 4] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 4] == 'C' ||
                                                        Zeichen[Position + 4] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 4] == 'D' ||
                                                        Zeichen[Position + 4] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 4] == 'E' ||
                                                        Zeichen[Position + 4] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 4] == 'F' ||
                                                        Zeichen[Position + 4] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }
                                                else if (Zeichen[Position + 2] == '1' || Zeichen[Position + 2] == '2' || Zeichen[Position + 2] == '3' ||
                                                         Zeichen[Position + 2] == '4' || Zeichen[Position + 2] == '5' || Zeichen[Position + 2] == '6' ||
                                                         Zeichen[Position + 2] == '7' || Zeichen[Position + 2] == '8' || Zeichen[Position + 2] == '9' ||
                                                         Zeichen[Position + 2] == 'A' || Zeichen[Position + 2] == 'a' || Zeichen[Position + 2] == 'B' ||
                                                         Zeichen[Position + 2] == 'b' || Zeichen[Position + 2] == 'C' || Zeichen[Position + 2] == 'c' ||
                                                         Zeichen[Position + 2] == 'D' || Zeichen[Position + 2] == 'd' || Zeichen[Position + 2] == 'E' ||
                                                         Zeichen[Position + 2] == 'e' || Zeichen[Position + 2] == 'F' || Zeichen[Position + 2] == 'f')
                                                {
                                                    if (Zeichen[Position + 2] ==
                                                        '1')
                                                    {
                                                        bt = 1;
                                                    }

                                                    if (Zeichen[Position + 2] == '2')
                                                    {
                                                        bt = 2;
                                                    }

                                                    if (Zeichen[Position + 2] == '3')
                                                    {
                                                        bt = 3;
                                                    }

                                                    if (Zeichen[Position + 2] == '4')
                                                    {
                                                        bt = 4;
                                                    }

                                                    if (Zeichen[Position + 2] == '5')
                                                    {
                                                        bt = 5;
                                                    }

                                                    if (Zeichen[Position + 2] == '6')
                                                    {
                                                        bt = 6;
                                                    }

                                                    if (Zeichen[Position + 2] == '7')
                                                    {
                                                        bt = 7;
                                                    }

                                                    if (Zeichen[Position + 2] == '8')
                                                    {
                                                        bt = 8;
                                                    }

                                                    if (Zeichen[Position + 2] == '9')
                                                    {
                                                        bt = 9;
                                                    }

                                                    if (Zeichen[Position + 2] == 'A' ||
                                                        Zeichen[Position + 2] ==
                                                            'a')
                                                    {
                                                        bt = 10;
                                                    }

                                                    if (Zeichen[Position + 2] == 'B' ||
                                                        Zeichen[Position + 2] ==
                                                            'b')
                                                    {
                                                        bt = 11;
                                                    }

                                                    if (Zeichen[Position + 2] == 'C' ||
                                                        Zeichen[Position + 2] ==
                                                            'c')
                                                    {
                                                        bt = 12;
                                                    }

                                                    if (Zeichen[Position + 2] == 'D' ||
                                                        Zeichen[Position + 2] ==
                                                            'd')
                                                    {
                                                        bt = 13;
                                                    }

                                                    if (Zeichen[Position + 2] == 'E' ||
                                                        Zeichen[Position + 2] ==
                                                            'e')
                                                    {
                                                        bt = 14;
                                                    }

                                                    if (Zeichen[Position + 2] == 'F' ||
                                                        Zeichen[Position + 2] ==
                                                            'f')
                                                    {
                                                        bt = 15;
                                                    }

                                                    Form_Messmodul.Messen.Messwert =
                                                        Form_Messmodul.IEEE.GPIB_messen(
                                                            bt);
                                                }

                                                Messwert_formatieren();
                                                if (Form_Messmodul.Messen.
                                                            Messwert >=
                                                        Form_Messmodul.Messen.SollwertMin &
                                                    (Form_Messmodul.Messen.
                                                         Messwert <=
                                                     Form_Messmodul.Messen.SollwertMax
                                                    ))
                                                {
                                                    // On a pass in g mode only the jump is made. The
                                                    // pass display is not updated for this reading.
                                                    for (LabelNr_Gutmessung = 0;
                                                         LabelName.Length > LabelNr_Gutmessung;
                                                         LabelNr_Gutmessung++)
                                                    {
                                                        if (LabelName[LabelNr_Gutmessung] == Sprungziel)
                                                        {
                                                            i = LabelZeile[LabelNr_Gutmessung];
                                                        }
                                                    }
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             Messwert <
                                                         Form_Messmodul.Messen.
                                                             SollwertMin)
                                                {
                                                    // A failing g reading only shows the fail display,
                                                    // and the run continues with the next line.
                                                    MesswertAnzeige(
                                                        -1);
                                                }
                                                else if (Form_Messmodul.Messen.
                                                             Messwert >
                                                         Form_Messmodul.Messen.
                                                             SollwertMax
                                                )
                                                {
                                                    MesswertAnzeige(
                                                        1);
                                                }

                                                Protokollzeile();
                                                Application.DoEvents();
                                            }

                                            // Refresh repaints after every mode branch, including
                                            // an unknown letter that ran no measurement.
                                            Refresh();
                                        }
                                        else
                                            MessageBox.Show(
                                                "Der Befehl Messung erwartet 4-6 Parameter!" +
                                                '\n' +
                                                "SollwertMin, Sollwert, SollwertMax und die Messart!" +
                                                '\n' + '\n' +
                                                "z.B.: / M:U.3= 1,0 2,0 3,0 e         --> Einzelmessung ohne Faktor" +
                                                '\n' +
                                                "      / M:U.1= 3,0 2,0 1,0 10 d      --> Dauermessung mit Faktor" +
                                                '\n' +
                                                "      / M:U.2= 1,0 2.0 3,0 f abgl    --> Fehlermessung ohne Faktor" +
                                                '\n' +
                                                "      / M:U.5= 3,0 4,0 5,0 10 g abgl --> Gutmessung mit Faktor",
                                                "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                                    }
                                    else
                                        MessageBox
                                            .Show(
                                                "Auf den Befehl M: folgt entweder die Art des" +
                                                '\n' +
                                                "Messgerätes (USB, RS232) oder die GPIB-Adresse (1-F)!",
                                                "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));

                                    // Zeichen is the M line; Prüfprogramm_Zeile[i] may already be the jump target of f/g.
                                    Position = Zeichen.Length;
                                }
                                else
                                {
                                    // This flag is cleared before the wait. It is set to true
                                    // outside this method when the operator confirms the entry,
                                    // which ends the wait loop below.
                                    SimulationsMessung = false;
                                    label6.Text
                                        = "Messwert bitte eingeben!";
                                    // The value box becomes writable and gets the focus, so the
                                    // operator can type the simulated reading.
                                    textBox_Messwert.ReadOnly = false;
                                    textBox_Messwert.Focus();
                                    // The parameters always start at offset 6 here, whatever the
                                    // prefix form. For "M:U.1= 1,0 2,0 3,0 e" this is " 1,0 2,0
                                    // 3,0 e". For "M:R.1.2= ..." field 0 becomes "2=", which is
                                    // not used, so the field count is unchanged.
                                    Sim_mess = Prüfprogramm_Zeile[i].Substring(Position + 6);
                                    Sim_MessParameter = Sim_mess.Split(
                                        ' '
                                    );
                                    // With a field count outside 5..7 nothing below runs: no
                                    // limits, no wait, and the caption and writable box set above
                                    // are not reset in this branch.
                                    if (5 <=
                                            Sim_MessParameter.Length &
                                            7 >=
                                                Sim_MessParameter.Length)
                                    {
                                        // The fields are read as on the instrument path, including
                                        // the six-field rule that decides between factor and label
                                        // by content.
                                        if (Sim_MessParameter.Length == 5)
                                        {
                                            Form_Messmodul.Messen.Messart =
                                                Convert.ToChar(
                                                    Sim_MessParameter[4]);
                                            Form_Messmodul.Messen.Messfaktor = 1.0;
                                            Sprungziel = null;
                                        }
                                        else if (Sim_MessParameter.Length == 6)
                                        {
                                            if ("e" ==
                                                    Sim_MessParameter[5].ToLower() ||
                                                "d" ==
                                                    Sim_MessParameter[5].ToLower() ||
                                                "w" ==
                                                    Sim_MessParameter[5].ToLower())
                                            {
                                                Form_Messmodul.Messen.Messart =
                                                    Convert.ToChar(
                                                        Sim_MessParameter[5]);
                                                Form_Messmodul.Messen.Messfaktor =
                                                    Convert.ToDouble(
                                                        Sim_MessParameter[4].Replace(
                                                            '.',
                                                            ','));
                                                Sprungziel = null;
                                            }
                                            else if ("f" ==
                                                         Sim_MessParameter[4].ToLower() ||
                                                     "g" ==
                                                         Sim_MessParameter[4].ToLower()
                                            )
                                            {
                                                Form_Messmodul.Messen.Messart =
                                                    Convert.ToChar(
                                                        Sim_MessParameter[4]);
                                                Form_Messmodul.Messen.Messfaktor = 1.0;
                                                Sprungziel = Sim_MessParameter[5];
                                            }
                                            else
                                            {
                                                MessageBox.Show(
                                                    "Syntaxfehler in Zeile " + i);
                                            }
                                        }
                                        else if (Sim_MessParameter.Length == 7)
                                        {
                                            Form_Messmodul.Messen.Messart =
                                                Convert.ToChar(
                                                    Sim_MessParameter[5]);
                                            Form_Messmodul.Messen.Messfaktor =
                                                Convert.ToDouble(
                                                    Sim_MessParameter[4].Replace(
                                                        '.',
                                                        ','));
                                            Sprungziel = Sim_MessParameter[6];
                                        }

                                        Form_Messmodul.Messen.SollwertMin = Convert.ToDouble(
                                            Sim_MessParameter[1].Replace(
                                                '.',
                                                ','));
                                        Form_Messmodul.Messen.Sollwert = Convert.ToDouble(
                                            Sim_MessParameter[2].Replace(
                                                '.',
                                                ','));
                                        Form_Messmodul.Messen.SollwertMax = Convert.ToDouble(
                                            Sim_MessParameter[3].Replace(
                                                '.',
                                                ','));
                                        // Limits given in reverse order are swapped as on the
                                        // instrument path.
                                        if (Form_Messmodul.Messen.SollwertMin >
                                            Form_Messmodul.Messen.SollwertMax)
                                        {
                                            Sim_Tauschwert = Form_Messmodul.Messen.SollwertMin;
                                            Form_Messmodul.Messen.SollwertMin =
                                                Form_Messmodul.Messen.SollwertMax;
                                            Form_Messmodul.Messen.SollwertMax =
                                                Sim_Tauschwert;
                                        }

                                        // The limit display follows the same magnitude and sign
                                        // rules as on the instrument path.
                                        if (Form_Messmodul.Messen.SollwertMin >=
                                            0.0)
                                        {
                                            if (Form_Messmodul.Messen.SollwertMin /
                                                100000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F0}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMin /
                                                     10000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F1}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMin /
                                                     1000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F2}";
                                            }
                                            else
                                            {
                                                textBox_Sollwert_Min.Text = " " + $"{Form_Messmodul.Messen.SollwertMin:F3}";
                                            }
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMin *
                                                 -1.0 / 100000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F0}";
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMin *
                                                 -1.0 / 10000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F1}";
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMin *
                                                 -1.0 / 1000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F2}";
                                        }
                                        else
                                        {
                                            textBox_Sollwert_Min.Text = "-" + $"{Form_Messmodul.Messen.SollwertMin * -1.0:F3}";
                                        }

                                        if (Form_Messmodul.Messen.SollwertMax >=
                                            0.0)
                                        {
                                            if (Form_Messmodul.Messen.SollwertMax /
                                                100000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F0}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMax /
                                                     10000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F1}";
                                            }
                                            else if (Form_Messmodul.Messen.SollwertMax /
                                                     1000.0 >= 1.0)
                                            {
                                                textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F2}";
                                            }
                                            else
                                            {
                                                textBox_Sollwert_Max.Text = " " + $"{Form_Messmodul.Messen.SollwertMax:F3}";
                                            }
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMax *
                                                 -1.0 / 100000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F0}";
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMax *
                                                 -1.0 / 10000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F1}";
                                        }
                                        else if (Form_Messmodul.Messen.SollwertMax *
                                                 -1.0 / 1000.0 >= 1.0)
                                        {
                                            textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F2}";
                                        }
                                        else
                                        {
                                            textBox_Sollwert_Max.Text = "-" + $"{Form_Messmodul.Messen.SollwertMax * -1.0:F3}";
                                        }

                                        // Busy wait that keeps the UI alive until the operator has
                                        // entered a value.
                                        while (!SimulationsMessung)
                                        {
                                            Application.DoEvents();
                                        }

                                        try
                                        {
                                            // Text that does not parse is reported, and the value
                                            // 1e9 fails the check instead of the previous one.
                                            Form_Messmodul.Messen.Messwert = Convert.ToDouble(
                                                textBox_Messwert.Text);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.Message,
                                                "Simulationsmessung - Fehler");
                                            Form_Messmodul.Messen.Messwert = 1e9;
                                        }

                                        // These diagnostic lines are written on every simulated
                                        // measurement, not only in DEBUGMODE.
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "SIMULATIONSMESSUNG VOR DER AUSWERTUNG");
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert Min:\t" +
                                                Form_Messmodul.Messen.SollwertMin
                                            );
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert    : " +
                                                Form_Messmodul.Messen.Sollwert);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert Max:\t" +
                                                Form_Messmodul.Messen.SollwertMax
                                            );
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messfaktor:\t" +
                                                Form_Messmodul.Messen
                                                    .Messfaktor);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messart:\t\t" +
                                                Form_Messmodul.Messen.Messart);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sprungziel:\t" + Sprungziel);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messwert:\t\t" +
                                                Form_Messmodul.Messen.Messwert);
                                        Messwert_formatieren();
                                        // Position is taken from the M line before a possible jump
                                        // changes i. After a jump, Prüfprogramm_Zeile[i] would be
                                        // the label line.
                                        Position = Prüfprogramm_Zeile[i].Length;
                                        if (Form_Messmodul.Messen.Messwert >=
                                                Form_Messmodul.Messen.SollwertMin &
                                            (Form_Messmodul.Messen.Messwert <=
                                             Form_Messmodul.Messen.SollwertMax))
                                        {
                                            MesswertAnzeige(0);
                                            // A pass is logged at once and needs no operator
                                            // action. Only g jumps from here.
                                            Protokollzeile();
                                            // In simulation both f and g are handled here. g jumps
                                            // on a pass. f jumps on a fail right away without
                                            // waiting for the operator, and the other modes wait
                                            // for continue.
                                            if ('g' == Form_Messmodul.Messen.Messart |
                                                'G' == Form_Messmodul.Messen.Messart)
                                            {
                                                // This search stops at the first matching label,
                                                // while the instrument path keeps scanning and takes
                                                // the last. With unique label names, both reach the
                                                // same line.
                                                for (LabelNr_Sim_Gut = 0;
                                                     LabelName.Length > LabelNr_Sim_Gut;
                                                     LabelNr_Sim_Gut++)
                                                {
                                                    if (LabelName[LabelNr_Sim_Gut] == Sprungziel)
                                                    {
                                                        i = LabelZeile[LabelNr_Sim_Gut];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (Form_Messmodul.Messen.Messwert <
                                                 Form_Messmodul.Messen.SollwertMin)
                                        {
                                            MesswertAnzeige(-1);
                                            // A reading below the limit shows the buttons and, for
                                            // modes other than f, waits for continue. The mode
                                            // letter is not changed to d here.
                                            button_weiter.Visible = true;
                                            button_weiter.Focus();
                                            button_abbruch.Visible = true;
                                            while (!Form_Messmodul.Messen.weiter)
                                            {
                                                // For mode f the loop ends on its first pass after
                                                // setting the jump, so the operator buttons are
                                                // shown only briefly.
                                                if ('f' == Form_Messmodul.Messen.Messart |
                                                    'F' ==
                                                        Form_Messmodul.Messen.Messart)
                                                {
                                                    for (LabelNr_Sim_Unter = 0;
                                                         LabelName.Length > LabelNr_Sim_Unter;
                                                         LabelNr_Sim_Unter++)
                                                    {
                                                        if (LabelName[LabelNr_Sim_Unter] == Sprungziel)
                                                        {
                                                            i = LabelZeile[LabelNr_Sim_Unter];
                                                            break;
                                                        }
                                                    }

                                                    // Setting weiter ends the loop without an operator
                                                    // click. It is set back to false after logging
                                                    // below.
                                                    Form_Messmodul.Messen.weiter = true;
                                                }
                                                else
                                                    Application.DoEvents();
                                            }

                                            // The failing reading is logged once, after the wait
                                            // has ended.
                                            Protokollzeile();
                                            button_weiter.Visible = false;
                                            button_abbruch.Visible = false;
                                            Form_Messmodul.Messen.weiter = false;
                                            // The box is made read-only here, and again at the end
                                            // of the block.
                                            textBox_Messwert.ReadOnly = true;
                                            Refresh();
                                        }
                                        else if (Form_Messmodul.Messen.Messwert >
                                                 Form_Messmodul.Messen.SollwertMax)
                                        {
                                            // Above the limit, the handling is the same as below
                                            // the limit, but with the over-limit display.
                                            MesswertAnzeige(1);
                                            button_weiter.Visible = true;
                                            button_weiter.Focus();
                                            button_abbruch.Visible = true;
                                            while (!Form_Messmodul.Messen.weiter)
                                            {
                                                if ('f' == Form_Messmodul.Messen.Messart |
                                                    'F' ==
                                                        Form_Messmodul.Messen.Messart)
                                                {
                                                    for (LabelNr_Sim_Über = 0;
                                                         LabelName.Length > LabelNr_Sim_Über;
                                                         LabelNr_Sim_Über++)
                                                    {
                                                        if (LabelName[LabelNr_Sim_Über] == Sprungziel)
                                                        {
                                                            i = LabelZeile[LabelNr_Sim_Über];
                                                            break;
                                                        }
                                                    }

                                                    Form_Messmodul.Messen.weiter = true;
                                                }
                                                else
                                                    Application.DoEvents();
                                            }

                                            Protokollzeile();
                                            button_weiter.Visible = false;
                                            button_abbruch.Visible = false;
                                            Form_Messmodul.Messen.weiter = false;
                                            textBox_Messwert.ReadOnly = true;
                                            Refresh();
                                        }

                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "SIMULATIONSMESSUNG NACH DER AUSWERTUNG");
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert Min:\t" +
                                                Form_Messmodul.Messen.SollwertMin
                                            );
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert    : " +
                                                Form_Messmodul.Messen.Sollwert);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sollwert Max:\t" +
                                                Form_Messmodul.Messen.SollwertMax
                                            );
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messfaktor:\t" +
                                                Form_Messmodul.Messen
                                                    .Messfaktor);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messart:\t\t" +
                                                Form_Messmodul.Messen.Messart);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Sprungziel:\t" + Sprungziel);
                                        Debug_Form_Messmodul
                                            .Debug_Ausgabe_Zeile(
                                                "Messwert:\t\t" +
                                                Form_Messmodul.Messen.Messwert);
                                        // The caption and the read-only state are restored once
                                        // the simulated measurement is finished.
                                        label6.Text = "Messwert";
                                        textBox_Messwert.ReadOnly = true;
                                    }
                                }
                            }
                            else
                            {
                                // An M line without ':' after M shows this box, and the hint is
                                // still cleared below.
                                MessageBox.Show(
                                    "Auf den Befehl M folgt ein Doppelpunkt!",
                                    "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                            }

                            // The measurement hint set by a '+' line is valid for one measurement
                            // only and is cleared here.
                            textBox_HinweisMessung.Text = null;
                            // This clearing happens on every M line, also after a syntax error or
                            // in simulation.
                            Form_Messmodul.Messen.MesshinweisEingeblendet = false;
                        }
                        else if (Zeichen[Position] == 'H' ||
                                 Zeichen[Position] == 'h')
                        {
                            // H, A and $ lines are accepted and end at once without any action.
                            // LABEL lines have an 'a' in second place and no branch matches their
                            // 'l', so their scan also ends in the A branch.
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Zeichen[Position] == 'A' ||
                                 Zeichen[Position] == 'a')
                        {
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('$' == Zeichen[Position])
                        {
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('+' == Zeichen[Position])
                        {
                            // '+' shows a hint for the next measurement. The text after '+' is
                            // taken as written, leading space included.
                            BringToFront();
                            textBox_HinweisMessung.Text = Prüfprogramm_Zeile[i].Substring(
                                Position + 1
                            );
                            Form_Messmodul.Messen.MesshinweisEingeblendet = true;
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('%' == Zeichen[Position])
                        {
                            // For example, "% Insert part" shows "Insert part". Offset 2 skips '%'
                            // and one character.
                            MessageBox.Show(
                                Prüfprogramm_Zeile[i].Substring(
                                    2), "Benutzer-Hinweis", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if ('P' == Zeichen[Position] ||
                                 'p' == Zeichen[Position])
                        {
                            // For example, "P tool.exe" starts tool.exe. Offset 2 skips 'P' and
                            // one character, and the whole rest is used as the file name, with no
                            // separate arguments.
                            Programmname = Prüfprogramm_Zeile[i].Substring(
                                2
                            );
                            Prozess = new System.Diagnostics.Process();
                            Prozess.StartInfo.FileName = Programmname;
                            Prozess.Start();
                            // The loop calls no DoEvents, so the form neither repaints nor reacts
                            // to buttons until no process with the started program's name is left.
                            do
                            {
                            } while (CheckIfAProcessIsRunning(
                                         Prozess.ProcessName));
                            Prozess.Dispose();

                            // The form is brought back to the front after the program has ended.
                            BringToFront();
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().StartsWith("do "))
                        {
                            BlockNr = -1;
                            // The block is found by END name, not by DO position. For example, "DO
                            // A" gives " A", which lowered and trimmed is "a" and matches an
                            // EndName of "A". BlockNr is then that END's index.
                            for (EndName_Nr = 0;
                                 EndName.Length > EndName_Nr;
                                 EndName_Nr++)
                            {
                                if (EndName[EndName_Nr].ToLower() ==
                                    Prüfprogramm_Zeile[i].Substring(
                                        2
                                    ).ToLower().Trim())
                                {
                                    BlockNr = EndName_Nr;
                                    break;
                                }

                                // Resetting on every miss keeps BlockNr at -1 when no END matches.
                                // A DO without a matching END then runs as ordinary lines.
                                BlockNr = -1;
                            }

                            // Blockmode 1 asks the operator for each block. Answering No jumps to
                            // the END line, and the next pass continues after it.
                            if (1 ==
                                    Program.Blockmode &
                                    BlockNr > -1)
                            {
                                // Answering Yes leaves i unchanged, so the block runs. The
                                // question shows the END index as the block number.
                                if (MessageBox.Show(
                                        "DO-Block Nr " +
                                        BlockNr +
                                        "ausführen?",
                                        "Blockausführung DO..END",
                                        MessageBoxButtons.YesNo) ==
                                    DialogResult.No)
                                {
                                    // After i = EndZeile, Position below uses the END line's
                                    // length, and the next i++ continues after the END.
                                    i = EndZeile[BlockNr];
                                    BlockNr = -1;
                                }
                            }
                            else if (Form_Messmodul.Messen.
                                         PRF_Startparameter != null &
                                     BlockNr > -1)
                            {
                                // Start parameters select blocks by single characters: each
                                // character of PRF_Startparameter is compared with the whole DO
                                // name. For example, the parameter "AC" runs "DO a" and "DO c" and
                                // skips "DO b". A two-letter block name can never match this way.
                                Startparameter_Zeichen = ' ';
                                foreach (char c
                                         in
                                         Form_Messmodul.Messen.
                                             PRF_Startparameter)
                                {
                                    Startparameter_Zeichen = c;
                                    if (Convert.ToString(Startparameter_Zeichen).ToLower() ==
                                        Prüfprogramm_Zeile[i].Substring(
                                            2
                                        ).ToLower().Trim())
                                    {
                                        if (Program.DEBUGMODE)
                                        {
                                            MessageBox.Show(
                                                "BLOCK NR " +
                                                Convert.ToString(
                                                    BlockNr) + " WIRD AUSGEFÜHRT" +
                                                "\r\n\n" + "DoName = " + DoName[BlockNr] +
                                                "\r\n" + "DoNr = " +
                                                Convert.ToString(BlockNr) +
                                                "DoZeile = " +
                                                Convert.ToString(
                                                    DoZeile[BlockNr]) +
                                                "\r\n" + "..." +
                                                "\r\n" + "EndName = " + EndName[BlockNr] +
                                                "\r\n" + "EndNr = " +
                                                Convert.ToString(BlockNr) +
                                                "\r\n" + "EndZeile = " +
                                                Convert.ToString(EndZeile[BlockNr])
                                            );
                                        }

                                        // A match leaves i unchanged, so the block's lines run
                                        // next.
                                        break;
                                    }
                                }

                                // No character of the parameter names the block: skip it.
                                if (Convert.ToString(Startparameter_Zeichen).ToLower() !=
                                    Prüfprogramm_Zeile[i].Substring(
                                        2
                                    ).ToLower().Trim())
                                {
                                    if (Program.DEBUGMODE)
                                    {
                                        MessageBox.Show(
                                            "BLOCK NR " +
                                            Convert.ToString(
                                                BlockNr) + " WIRD ÜBERSPRUNGEN" +
                                            "\r\n\n" + "DoName = " + DoName[BlockNr] +
                                            "\r\n" + "DoNr = " +
                                            Convert.ToString(BlockNr) +
                                            "DoZeile = " +
                                            Convert.ToString(
                                                DoZeile[BlockNr]) +
                                            "\r\n" + "..." +
                                            "\r\n" + "EndName = " + EndName[BlockNr] +
                                            "\r\n" + "EndNr = " +
                                            Convert.ToString(BlockNr) +
                                            "\r\n" + "EndZeile = " +
                                            Convert.ToString(EndZeile[BlockNr])
                                        );
                                    }

                                    i = EndZeile[BlockNr];
                                    BlockNr = -1;
                                }
                            }
                            else if (BlockNr > -1)
                            {
                                // Without Blockmode 1 and without a start parameter, every DO
                                // whose name has a matching END is skipped after this message. The
                                // message names the END's 0-based line index.
                                MessageBox.Show(
                                    "Startparameter nicht vorhanden --> Block wird übersprungen!\r\n\nWeiter gehts in Zeile " +
                                    Convert.ToString(
                                        EndZeile[BlockNr]));
                                i = EndZeile[BlockNr];
                            }

                            // After a skip, line i is the END line. For example, "do x" has 4
                            // characters and its buffer 5, while "end x" has 5, so Position
                            // reaches the end of the DO line's buffer and the scan stops.
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Zeichen[Position] == 'E' ||
                                 Zeichen[Position] == 'e')
                        {
                            // "E:" sets the unit for the following measurements. END and END IF
                            // lines also start with E and pass through this branch without any
                            // action.
                            if (':' == Zeichen[Position + 1])
                            {
                                Form_Messmodul.Messen.Messeinheit = Prüfprogramm_Zeile[i].Substring(
                                    Position + 2
                                );
                                // A one-character unit gets a leading space. For example, "E:V"
                                // gives " V", while "E:mA" stays "mA".
                                if (1 ==
                                        Form_Messmodul.Messen.Messeinheit.Length)
                                {
                                    Form_Messmodul.Messen.Messeinheit = " " +
                                        Form_Messmodul.Messen.Messeinheit;
                                }

                                textBox_Messeinheit.Text = Form_Messmodul.Messen.Messeinheit;
                            }
                            else if (!Prüfprogramm_Zeile[i].ToLower().StartsWith("end if") &&
                                     !Prüfprogramm_Zeile[i].ToLower().StartsWith(
                                         "end"))
                            {
                                // Lines starting with E that are neither "E:" nor a form of END
                                // get this box.
                                MessageBox.Show(
                                    "Auf den Befehl E folgt ein Doppelpunkt!" +
                                    '\n' + '\n' +
                                    "ODER" + '\n' + '\n' +
                                    "der Befehl END IF ist falsch geschrieben!",
                                    "Syntaxfehler in " + PRF_Dateiname + " Zeile " + Convert.ToString(i));
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().StartsWith("winwait"))
                        {
                            // For example, "winwait Setup" waits on the window titled "Setup",
                            // because offset 8 skips "winwait" and one character. This branch is
                            // tested before the "win" branch, which would also match lines
                            // starting with "winwait".
                            Wartefenster_Titel = Prüfprogramm_Zeile[i].Substring(
                                8
                            ).Trim();
                            Wartefenster = FindWindow(
                                null, Wartefenster_Titel);
                            if (0 == Wartefenster)
                            {
                                MessageBox.Show(
                                    "Fenster\r\n\n" + Wartefenster_Titel +
                                    "\r\n\nnicht vorhanden!");
                            }
                            else if (0 ==
                                     SwitchToThisWindow(
                                         Wartefenster,
                                         true))
                            {
                                MessageBox.Show(
                                    "SwitchToThisWindow(" + Wartefenster +
                                    ", true)", "FEHLER");
                            }
                            else
                            {
                                // The first loop waits until some window is in the foreground at
                                // all. The second waits until the foreground window is a different
                                // one. Both are busy waits.
                                if (0 == GetForegroundWindow())
                                {
                                    // Waits while no window has the foreground, so the comparison
                                    // below starts from a real handle.
                                    do
                                    {
                                    } while (0 == GetForegroundWindow());
                                }

                                // The loop ends as soon as the foreground handle differs from the
                                // target, for example when the operator closes that window or
                                // switches away. No DoEvents runs here, so this form does not
                                // repaint in the meantime.
                                do
                                {
                                } while (Wartefenster == GetForegroundWindow());
                            }

                            BringToFront();
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().StartsWith("win"))
                        {
                            // For example, "win Setup" activates the window titled exactly "Setup"
                            // and returns at once. Unlike winwait, nothing waits for the operator.
                            Fenstertitel = Prüfprogramm_Zeile[i].Substring(
                                4
                            ).Trim();
                            Fenster = FindWindow(
                                null, Fenstertitel);
                            if (0 == Fenster)
                            {
                                MessageBox.Show(
                                    "Fenster\r\n\n" + Fenstertitel +
                                    "\r\n\nnicht vorhanden!");
                            }
                            else if (0 ==
                                     SwitchToThisWindow(
                                         Fenster,
                                         true))
                            {
                                MessageBox.Show(
                                    "SwitchToThisWindow(" + Fenster +
                                    ", true)", "FEHLER");
                            }

                            BringToFront();
                            Position = Prüfprogramm_Zeile[i].Length;
                        }
                        else if (Prüfprogramm_Zeile[i].ToLower().StartsWith("sendkeys"))
                        {
                            // For example, "sendkeys {ENTER}" sends "{ENTER}". Only trailing
                            // spaces are removed, so a second space after the keyword becomes part
                            // of the keys. The keys go to the active window, which a WIN line just
                            // before can set.
                            Tasten = Prüfprogramm_Zeile[i].Substring(
                                9
                            ).TrimEnd();
                            try
                            {
                                SendKeys.Send(Tasten);
                            }
                            catch (SystemException ex)
                            {
                                MessageBox.Show(
                                    ex.Message, "Befehl SendKeys");
                            }

                            Position = Prüfprogramm_Zeile[i].Length;
                        }

                        // Moves past the handled command. For a command this ends the line,
                        // because Position was set to the line length.
                        Position++;
                        // An abort moves the index to the last line. This ends the main loop after
                        // the current line, while still writing the footer below.
                        if (Form_Messmodul.Messen.abbruch)
                        {
                            i = (uint)(Prüfprogramm_Zeile.Length - 1);
                        }

                        // DoEvents runs once per scanned character, so the form can process
                        // clicks, including abort, between lines and while non-command text is
                        // stepped over.
                        Application.DoEvents();
                    }
                }

                Zeilenleser.Close();
            }

            ZeitEndeDerPrüfung = DateTime.Now;
            // Duration in whole seconds. The fraction is cut off, not rounded.
            ZeitDauerDerPrüfung = (int)(ZeitEndeDerPrüfung - ZeitStartDerPrüfung).TotalSeconds;
            // The footer is written after the duration is computed and before the success flag is
            // set, so PrüfungErfolgreich still holds the false from the start of the run while the
            // footer is produced.
            Protokollfuss();
            // The abort flag is consumed here, so the next run starts without an abort pending.
            if (!Form_Messmodul.Messen.abbruch)
            {
                // A run counts as passed whenever it was not aborted. Failing measurements do not
                // change this flag in this method.
                Form_Messmodul.Messen.PrüfungErfolgreich = true;
            }
            else
            {
                Form_Messmodul.Messen.PrüfungErfolgreich = false;
                Form_Messmodul.Messen.abbruch = false;
            }

            // All eight matrix ports are closed after every run, so the next run or the start view
            // must reopen them.
            Konfiguration.serialPort_USB_Schaltmatrix_1.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_2.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_3.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_4.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_5.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_6.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_7.Close();
            Konfiguration.serialPort_USB_Schaltmatrix_8.Close();
            // Called directly with null arguments to bring the form back to its start state.
            Form_Messmodul_Shown(null, null);
        }
    }
}
