/*
 * Shows a topmost, semi-transparent, green-on-black diagnostic window that collects text about the
 * runtime environment, the static Konfiguration settings of USB_Schaltmatrix_Bibliothek and single
 * measuring devices. All on-screen text goes through Debug_Ausgabe_String. Debug_Ausgabe_Zeile
 * adds CRLF, scrolls to the end and repaints at once, so output shows even while the caller keeps
 * the UI thread busy. button_Weiter_WaitForClick holds its caller until the "weiter" button is
 * clicked or the window closes, with both paths setting the shared weiter flag. Debug_Fenster
 * clears the box and writes the header block, so it comes first when a fresh listing is wanted.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace USB_Schaltmatrix
{
    /// <summary>
    /// Funktionstest und Debug-Mode
    /// </summary>
    public class Form_Debugausgaben : Form
    {
        /// <summary>
        /// Designer container, released in Dispose only when non-null; nothing in
        /// InitializeComponent assigns it, so that check skips it here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Other classes in the assembly can write to this box directly, but then they skip the
        /// scrolling and repaint that Debug_Ausgabe_Zeile does.
        /// </summary>
        protected internal RichTextBox richTextBox_DebugAusgabe;
        private Button button_Weiter;
        /// <summary>
        /// Written only by the click handler and FormClosing, and read only by the wait loop. If
        /// button_Weiter_WaitForClick runs on the UI thread, all run on that thread, so no locking
        /// is used.
        /// </summary>
        bool weiter;

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">TRUE wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls FALSE.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path (disposing true) releases the container; the finalizer path
            // leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, including the text box
            // and the button.
            base.Dispose(disposing);
        }

        #region Vom Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox_DebugAusgabe = new System.Windows.Forms.RichTextBox();
            this.button_Weiter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox_DebugAusgabe
            // 
            this.richTextBox_DebugAusgabe.BackColor = System.Drawing.Color.Black;
            this.richTextBox_DebugAusgabe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_DebugAusgabe.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox_DebugAusgabe.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_DebugAusgabe.Name = "richTextBox_DebugAusgabe";
            this.richTextBox_DebugAusgabe.Size = new System.Drawing.Size(490, 566);
            this.richTextBox_DebugAusgabe.TabIndex = 0;
            this.richTextBox_DebugAusgabe.Text = "";
            // 
            // button_Weiter
            // 
            this.button_Weiter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Weiter.ForeColor = System.Drawing.Color.White;
            this.button_Weiter.Location = new System.Drawing.Point(38, 591);
            this.button_Weiter.Name = "button_Weiter";
            this.button_Weiter.Size = new System.Drawing.Size(50, 23);
            this.button_Weiter.TabIndex = 1;
            this.button_Weiter.Text = "weiter";
            this.button_Weiter.UseVisualStyleBackColor = true;
            this.button_Weiter.Click += new System.EventHandler(this.button_Weiter_Click);
            // 
            // Form_Debugausgaben
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(494, 626);
            this.Controls.Add(this.button_Weiter);
            this.Controls.Add(this.richTextBox_DebugAusgabe);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Debugausgaben";
            this.Opacity = 0.80000000000000004;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DEBUG-Mode";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Debugausgaben_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Form_Debugausgaben()
        {
            // Builds both controls and hooks up the Click and FormClosing handlers; every output
            // method relies on richTextBox_DebugAusgabe being created here.
            InitializeComponent();
        }
        /// <summary>
        /// Debug-Fenster
        /// </summary>
        public void Debug_Fenster()
        {
            // Clearing first means a repeated call starts a fresh listing instead of adding a
            // second header below the old text.
            richTextBox_DebugAusgabe.Clear();

            // ProductVersion comes from the entry assembly's version attributes.
            Debug_Ausgabe_Zeile("\r\n *** USB-Schaltmatrix Funktionstest v" + System.Windows.Forms.Application.ProductVersion +
                                    " - DebugMode ***\r\n\r\n");

            // Each entry is name, tab, value, so the values line up in one column in the
            // fixed-width box.
            Debug_Ausgabe_Zeile("UserName\t" + System.Environment.UserName);

            Debug_VersionsInfos_System();   // Zertelle OSVersion und CLR-Version
            // Runs after the version block, so the folder block sits below it, set apart by its
            // own leading blank line.
            Debug_Environment_SpecialFolder();

        }

        /// <summary>
        /// Anzeige Versions-Infos usw.
        /// </summary>
        public void Debug_VersionsInfos_System()
        {
            // Written one line per call, so each line scrolls into view and repaints as soon as it
            // is added.
            Debug_Ausgabe_Zeile("MachineName\t" + System.Environment.MachineName);
            Debug_Ausgabe_Zeile("OSVersion\t" + System.Environment.OSVersion.VersionString);
            Debug_Ausgabe_Zeile("CLR-Version\t" + System.Environment.Version);

        }
        /// <summary>
        /// Environment.SpecialFolder
        /// </summary>
        public void Debug_Environment_SpecialFolder()
        {
            // The leading CRLF adds a blank line between this block and the version lines above
            // it.
            Debug_Ausgabe_Zeile("\r\nStartupPath\t" + System.Windows.Forms.Application.StartupPath);
            Debug_Ausgabe_Zeile("CommandLine\t" + System.Environment.CommandLine);

        }
        /// <summary>
        /// Application
        /// </summary>
        public void Debug_Application()
        {
        }
        /// <summary>
        /// DEBUG-Ausgabe (+ CR + LF)
        /// </summary>
        /// <param name="z"></param>
        public void Debug_Ausgabe_Zeile(string z)
        {
            // Putting the caret at Text.Length (after the last character) and calling
            // ScrollToCaret keeps the newest line in view; Update then repaints right away without
            // running the message loop, so input still waits until the caller returns or pumps
            // messages.
            Debug_Ausgabe_String(z + "\r\n");
            // automatisch zum Ende scrollen
            richTextBox_DebugAusgabe.SelectionStart = richTextBox_DebugAusgabe.Text.Length;
            // Without this step, text appended past the visible area would stay off screen.
            richTextBox_DebugAusgabe.ScrollToCaret();
            // Ausgabe update
            this.Update();
        }
        /// <summary>
        /// Protokolldatei aktualisieren
        /// </summary>
        /// <param name="z"></param>
        /// <param name="LOG_Dateiname"></param>
        private void Debug_Logfile_Zeile(string z, string LOG_Dateiname)
        {
            // Opens the file per call in append mode and closes it again, so no handle stays open
            // between lines and other programs can read the log in between.
            StreamWriter f;

            // The name is joined straight onto StartupPath with no separator, so LOG_Dateiname
            // must start with a backslash: StartupPath "C:\App" plus "\log.txt" gives
            // "C:\App\log.txt". The file is created if it does not exist.
            f = new StreamWriter(System.Windows.Forms.Application.StartupPath + LOG_Dateiname, true, Encoding.UTF8);

            // Fixes the line end to CRLF, whatever the platform default is.
            f.NewLine = ("\r\n");
            f.WriteLine(z);

            f.Close();
            f.Dispose();
        }
        /// <summary>
        /// DEBUG-Ausgabe (ohne CR + LF)
        /// </summary>
        /// <param name="z"></param>
        public void Debug_Ausgabe_String(string z)
        {
            // Appends only; with no scroll or repaint, the text shows once a later
            // Debug_Ausgabe_Zeile call or a normal repaint happens.
            richTextBox_DebugAusgabe.AppendText(z);
        }
        #region Messgerätetyp
        /// <summary>
        /// DEBUG-Ausgabe RS232-Messgeraet_1
        /// </summary>
        public void Debug_Messgerät_RS232(int GeräteNr)
        {
            // GeräteNr indexes five parallel RS232 settings arrays, so it must be a valid index in
            // all of them (Debug_Konfiguration uses 0 to 3). The embedded CRLFs make a six-line
            // block with a single scroll and repaint.
            Debug_Ausgabe_Zeile("\r\nResource:\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Resource_[GeräteNr] +
                                "\r\nTyp:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerätetyp_[GeräteNr] +
                                "\r\nName:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerätename_[GeräteNr] +
                                "\r\nPort:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Portname_[GeräteNr] +
                                "\r\nBaud:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Baudrate_[GeräteNr]);
        }
        /// <summary>
        /// DEBUG-Ausgabe USB_Messgerät
        /// </summary>
        /// <param name="GeräteNr"></param>
        public void Debug_Messgerät_USB(int GeräteNr)
        {
            // Same layout as the RS232 block but with three fields; GeräteNr must be a valid index
            // in all three USB arrays.
            Debug_Ausgabe_Zeile("\r\nResource:\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Resource_[GeräteNr] +
                                "\r\nTyp:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Typ_[GeräteNr] +
                                "\r\nName:\t\t" +
                USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Name_[GeräteNr]);

        }
        /// <summary>
        /// DEBUG-Ausgabe IEEE
        /// </summary>
        /// <param name="GeräteNr"></param>
        public void Debug_Messgerät_IEEE(int GeräteNr)
        {
        }
        #endregion

        //////
        /////
        //// Accept Window Handling
        ///
        //
        /// <summary>
        /// Warten auf Accept
        /// </summary>
        public void button_Weiter_WaitForClick()
        {
            // The flag is reset first; otherwise a click from an earlier wait would end this one
            // straight away.
            weiter = false;
            // The prompt goes through Debug_Ausgabe_Zeile, so it is scrolled into view and painted
            // before the loop starts.
            Debug_Ausgabe_Zeile("\r\n<<< ZUM FORTFAHREN BUTTON WEITER KLICKEN >>>\r\n\n");
            // A busy loop that runs DoEvents, so the button's Click handler runs inside this call
            // and ends it. Other queued UI events, including those of other forms, also run here,
            // and the loop keeps a CPU core busy until it ends.
            while (!weiter)
                System.Windows.Forms.Application.DoEvents();
        }
        private void button_Weiter_Click(object sender, EventArgs e)
        {
            // Read by the DoEvents loop in button_Weiter_WaitForClick; setting it when no wait is
            // running has no effect, because the next wait resets it.
            weiter = true;
        }

        /// <summary>
        /// DEBUG-Ausgabe Konfiguration
        /// </summary>
        private void Debug_Konfiguration()
        {
            // Uses Debug_Ausgabe_String because the text already ends in CRLF; the next call's
            // leading CRLF then leaves a blank line.
            Debug_Ausgabe_String("\r\nListe der Variablen und deren Inhalt\r\n\n" +
                                    "USB_Schaltmatrix_Bibliothek.Konfiguration\r\n");
            // ToUpper is called on CFG_Dateiname, so that value has to be non-null here.
            Debug_Ausgabe_Zeile("\r\nKonfiguration <" + USB_Schaltmatrix_Bibliothek.Konfiguration.CFG_Dateiname.ToUpper());
            Debug_Ausgabe_Zeile("  .Auto_Nummerierung = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Auto_Nummerierung.ToString());
            Debug_Ausgabe_Zeile("  .Barcode_scannen = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Barcode_scannen.ToString());
            Debug_Ausgabe_Zeile("  .Fehlerprotokoll = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Fehlerprotokoll.ToString());
            Debug_Ausgabe_Zeile("  .Firmenname = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Firmenname);
            Debug_Ausgabe_Zeile("  .MesswertFormat = " + USB_Schaltmatrix_Bibliothek.Konfiguration.MesswertFormat);
            Debug_Ausgabe_Zeile("  .Nachkommastellen = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Nachkommastellen.ToString());
            Debug_Ausgabe_Zeile("  .Prüfzeiterfassung = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Prüfzeiterfassung.ToString());
            Debug_Ausgabe_Zeile("  .Simulationsmodus_Messgeräte = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_Messgeräte.ToString());
            Debug_Ausgabe_Zeile("  .Messgeräte_freigeben = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Messgeräte_freigeben.ToString());
            // A fixed count of four USB devices, indexes 0 to 3, three lines each; the arrays must
            // hold at least four entries.
            for (int i = 0; i < 4; i++)
            {
                Debug_Ausgabe_Zeile("  .USB_Messgerät_Name_[" + i.ToString() + "] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Name_[i]);
                Debug_Ausgabe_Zeile("  .USB_Messgerät_Resource_[" + i.ToString() + "] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Resource_[i]);
                Debug_Ausgabe_Zeile("  .USB_Messgerät_Typ_[" + i.ToString() + "] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.USB_Messgerät_Typ_[i]);

            }
            // Four RS232 devices, indexes 0 to 3, each listed through one call as a five-line
            // block.
            for (int i = 0; i < 4; i++)
                Debug_Ausgabe_Zeile("\r\n.RS232_Messgerät_Resource_[" + i.ToString() + "]\t" + USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Resource_[i] +
                                    "\r\n.RS232_Messgerät_Typ_[" + i.ToString() + "]\t\t" + USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerätetyp_[i] +
                                    "\r\n.RS232_Messgerät_Name_[" + i.ToString() + "]\t\t" + USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerätename_[i] +
                                    "\r\n.RS232_Messgerät_Port_[" + i.ToString() + "]\t\t" + USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Portname_[i] +
                                    "\r\n.RS232_Messgerät_Baud[" + i.ToString() + "]\t\t" + USB_Schaltmatrix_Bibliothek.Konfiguration.RS232_Messgerät_Baudrate_[i]);

            // The oscilloscope count is printed first so it can be checked against the number of
            // address lines that follow.
            Debug_Ausgabe_Zeile("  .Oszi_Anzahl_ = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Oszi_Anzahl_.ToString());
            // The loop runs Oszi_Anzahl_ times; with 0 no address lines are written, and Oszi_Adr_
            // must hold at least that many entries.
            for (int i = 0; i < USB_Schaltmatrix_Bibliothek.Konfiguration.Oszi_Anzahl_; i++)
                Debug_Ausgabe_Zeile("  .Oszi_Adr_[" + i.ToString() + "] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Oszi_Adr_[i].ToString());

            Debug_Ausgabe_Zeile("  .Bytemode = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Bytemode.ToString());
            Debug_Ausgabe_Zeile("  .Nullsetzen = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Nullsetzen.ToString());
            Debug_Ausgabe_Zeile("  .Wartezeit_Nullsetzen = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Wartezeit_Nullsetzen.ToString());

            // Eight matrix ports follow, each pairing Simulationsmodus_uMatrix[n] with
            // serialPort_USB_Schaltmatrix_(n+1): index 0 goes with port 1, and index 7 with port
            // 8.
            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[0] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[0].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_1.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_1.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_1.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[1] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[1].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_2.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_2.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_2.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_2.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[2] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[2].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_3.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_3.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_3.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_3.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[3] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[3].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_4.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_4.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_4.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_4.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[4] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[4].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_5.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_5.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_5.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_5.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[5] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[5].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_6.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_6.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_6.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_6.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[6] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[6].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_7.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_7.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_7.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_7.BaudRate.ToString());

            Debug_Ausgabe_Zeile("  .Simulationsmodus_uMatrix[7] = " + USB_Schaltmatrix_Bibliothek.Konfiguration.Simulationsmodus_uMatrix[7].ToString());
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_8.PortName = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_8.PortName);
            Debug_Ausgabe_Zeile("  .serialPort_USB_Schaltmatrix_8.Baudrate = " + USB_Schaltmatrix_Bibliothek.Konfiguration.serialPort_USB_Schaltmatrix_8.BaudRate.ToString());

        }
        /// <summary>
        /// Raised for every close, whether from the title bar or from a Close call.
        /// </summary>
        private void Form_Debugausgaben_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Ends a running button_Weiter_WaitForClick, whose button goes away with the window.
            weiter = true;
            // Disposes the form and its controls while it closes, so this instance cannot be shown
            // again; a new Form_Debugausgaben is needed for further output.
            base.Dispose();
        }
    }
}
