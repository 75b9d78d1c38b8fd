/*
 * Settings dialog shown before a function test. It collects the barcode, test program file, start
 * parameter, jump target, logging and numbering options, and writes each choice straight into the
 * shared Form_Messmodul.Messen object, the Konfiguration flags and Program.Runmode as the controls
 * change, so it keeps no result of its own. Load reads two folders from CFG\ordner.cfg, the
 * protocol folder first and the test-program folder second, or creates that file with defaults.
 * Shown then copies the Messen state into the controls and, when auto numbering is on, advances
 * the running number. Every file dialog that picks a test program or a protocol folder rewrites
 * ordner.cfg in the same two-line order. The Starten button closes the dialog with OK only when
 * the resolved test-program path exists, and Enter in the name box or, in scanner mode, in the
 * barcode box ends up there too.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using USB_Schaltmatrix_Bibliothek;

namespace USB_Schaltmatrix
{
    public partial class Form_Barcode : Form
    {
        /// <summary>
        /// The numbering mask split at '*'. Element 0 goes in front of the padded running number
        /// and element 1 after it. It stays null until textBox_Nummerierung_Leave has split a mask,
        /// and while it is null Shown and textBox_Laufende_Nummer_Leave fall back to the bare
        /// padded number through their NullReferenceException branch.
        /// </summary>
        private String[] PrüfnummerTeil;
        /// <summary>
        /// Mask text as it was just before textBox_Nummerierung_Leave split it and put the running
        /// number in place of the '*'. Only that handler writes it.
        /// </summary>
        private String GanzePrüfnummer;

        public Form_Barcode()
        {
            // Creates the controls and hooks up every handler below. The designer defaults (both
            // Aus radio buttons checked, step "1", running number "0", mask "xxx*xxx") are the
            // values that Load and Shown start from.
            InitializeComponent();
        }

       #region Radiobuttons 

        /// <summary>
        /// Only the Ein button of the logging pair has a CheckedChanged handler. Choosing Aus
        /// unchecks Ein, which raises this same handler, and then the else branch runs.
        /// </summary>
        private void radioButton_Protokoll_ein_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Protokoll_ein.Checked)
            {
                textBox_Protokoll.Enabled = true;
                button_ProtokollPfad.Enabled = true;

                // Protokolldateiname und Pfad initialisieren
                textBox_Protokoll.Text = Form_Messmodul.Messen.ProtokollDateiname;
                // Assigning the path box raises textBox_ProtokollPfad_TextChanged_1, and assigning
                // the name box raises textBox_Protokoll_TextChanged. Each writes the same text
                // back into Messen, so this round trip leaves ProtokollDateiname and ProtokollPfad
                // unchanged.
                textBox_ProtokollPfad.Text = Form_Messmodul.Messen.ProtokollPfad;

                // Protokollaufzeichnung einschalten
                Form_Messmodul.Messen.Protokoll = true;
                // Only this branch touches ProtokollEin. Switching to Aus clears Protokoll alone.
                Form_Messmodul.Messen.ProtokollEin = true;
                // The extension checkbox becomes usable, but the inspector and lot boxes follow
                // the stored Messen.ProtokollErweiterung flag rather than the checkbox. This
                // matches what Shown sets up.
                checkBox_Protokoll_Erweiterung.Enabled = true;
                if (Form_Messmodul.Messen.ProtokollErweiterung)
                {
                    textBox_Prüfernummer.Enabled = true;
                    textBox_Prüflosnummer.Enabled = true;

                }
                else
                {
                    textBox_Prüfernummer.Enabled = false;
                    textBox_Prüflosnummer.Enabled = false;
                }
            }
            else
            {
                // Switching off disables every logging control. ProtokollDateiname and
                // ProtokollPfad keep their values, so switching on again restores both boxes from
                // Messen.
                textBox_Protokoll.Enabled = false;
                button_ProtokollPfad.Enabled = false;

                // Protokollaufzeichnung abschalten
                Form_Messmodul.Messen.Protokoll = false;
                checkBox_Protokoll_Erweiterung.Enabled = false;
                textBox_Prüfernummer.Enabled = false;
                textBox_Prüflosnummer.Enabled = false;
            }
        }

        private void textBox_Protokoll_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. textBox_Protokoll_MouseDoubleClick later appends this name
            // directly to ProtokollPfad with no separator.
            Form_Messmodul.Messen.ProtokollDateiname = textBox_Protokoll.Text; // Pfad + Dateiname übernehmen
        }

        /// <summary>
        /// Every change, typed or scanned, is copied into Messen.Barcode.
        /// </summary>
        private void textBox_Barcode_TextChanged(object sender, EventArgs e)
        {
            Form_Messmodul.Messen.Barcode = textBox_Barcode.Text;

            // In scanner mode the program name is not derived here on each character.
            // textBox_Barcode_KeyPress derives it only when Enter arrives.
            if (!Konfiguration.Barcode_scannen)
            {
                // der eingegebene Prüfprogrammname ist nur für die manuelle Eingabe gedacht, wird also bei netter Scanner-Benutzung nicht verwendet
                textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;
            }
        }

        #endregion


        #region Form-Loads

        /// <summary>
        /// Diese Metode wird nur einmal beim Programmstart aufgerufen!
        /// Sie initialisiert die komplette Datenstruktur, die vom FormFunktionstest gelesen wird.
        /// </summary>   
        private void Form_Barcode_Load(object sender, EventArgs e)
        {
            // With DEBUG_EVENTS set, each form event shows a message box, which makes the
            // Load-then-Shown order visible.
            if (Program.DEBUG_EVENTS)
            {
                MessageBox.Show("Form_Barcode_Load", "EVENT");
            }

            // Tooltips set here add to the two that the designer already attaches to
            // textBox_Barcode and button_ProtokollPfad.
            toolTip_Barcode.SetToolTip(this.checkBox_Barcode_erzwingen, "Wenn aktiviert, kann das Prüfprogramm\r\nnur durch den Barcode gestartet werden");
            toolTip_Prüfprogramm.SetToolTip(this.textBox_Prüfprogramm, "Dateiname des Prüfprogrammes, Doppelklick um dieses zu bearbeiten");
            toolTip_Prüfprogramm.SetToolTip(this.button_Prüfprogramm_öffnen, "Anzeigen des Ordners PRF, um ein Prüfprogramm zu öffnen");
            toolTip_Prüfprogramm.SetToolTip(this.button_Barcode_OK, "Prüfablauf mit den eingestellten Parametern starten");
            toolTip_Prüfprogramm.SetToolTip(this.button_Barcode_Cancel, "Prüfung abbrechen und ins Hauptmenü zurückkehren");
            toolTip_Prüfprogramm.SetToolTip(this.button_PrüfprogrammEditieren, "Öffnet das Prüfprogramm in einem Texteditor");

            
            toolTip_Start.SetToolTip(this.textBox_Parameter, "Das Prüfprogramm wird mit den hier\r\nangegebenen Parametern gestartet");
            toolTip_Start.SetToolTip(this.textBox_Sprungziel, "Das Prüfprogramm springt nach Erreichen des Befehls\r\nGOTO** zu der hier angegebenen Sprungmarke"); 


            toolTip_Prüfprotokoll.SetToolTip(this.textBox_Protokoll, "Hier den Dateinamen des Prüfprotokolls OHNE Pfad eingeben,\r\nwelches dann im gewählten Ordner abgelegt wird.\r\n\r\nDoppelklick öffnet das Protokoll im Editor.");
            toolTip_Prüfprotokoll.SetToolTip(this.radioButton_Protokoll_aus, "Deaktiveren der Messwertaufzeichnung");
            toolTip_Prüfprotokoll.SetToolTip(this.radioButton_Protokoll_ein, "Aktivieren der Messwertaufzeichnung");
            toolTip_Prüfprotokoll.SetToolTip(this.checkBox_Protokoll_Erweiterung, "Prüfprotokoll-Erweiterungen an-/ausschalten");
            toolTip_Prüfprotokoll.SetToolTip(this.textBox_Prüfernummer, "Hier wird die Personal-Nummer des Prüfers eingegeben");
            toolTip_Prüfprotokoll.SetToolTip(this.textBox_Prüflosnummer, "Hier wird die Prüflos- bzw. Belegnummer eingegeben");

            toolTip_Nummerierung.SetToolTip(this.textBox_Nummerierung, "Hier wird die Nummernmaske für die\r\nautomatische Nummerierung eingegeben");
            toolTip_Nummerierung.SetToolTip(this.radioButton_Nummerierung_aus, "Deaktivieren der Nummerierung");
            toolTip_Nummerierung.SetToolTip(this.radioButton_Nummerierung_ein, "Aktivieren der Nummerierung");
            toolTip_Nummerierung.SetToolTip(this.textBox_Laufende_Nummer, "Laufende Nummer des aktuellen Prüflings");


            // Windows-Ordnernamen für Protokolle und Prüfprogramme aus Datei lesen
            if (File.Exists(Application.StartupPath + "\\CFG\\ordner.cfg"))
            {
                // Wenn Datei existiert, Ordnernamen aus Datei lesen.
                using (StreamReader OrdnerDatei = File.OpenText(Application.StartupPath + "\\CFG\\ordner.cfg"))
                {
                    // Prüfprotokoll-Verzeichnis
                    textBox_ProtokollPfad.Text = OrdnerDatei.ReadLine();

                    // Prüfprogramm-Verzeichnis
                    Form_Messmodul.Messen.PRF_Pfad = OrdnerDatei.ReadLine(); 
 
                    // ordner.cfg is read line by line, protocol folder first and test-program
                    // folder second. The protocol folder goes only into its text box, and that
                    // box's TextChanged handler carries it into Messen.ProtokollPfad. The
                    // test-program folder is stored in Messen directly.
                    textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;
                }
              }
            else
            {
                // Wenn Datei nicht existiert, diese mit Standard-Namen erstellen.
                 MessageBox.Show("Die Speicherorte der Prüf- und Protokolldateien werden festgelegt", "ERSTER PROGRAMMSTART");

                // On first start both default folders are written with a trailing backslash, in
                // the same order that the read branch above expects.
                StreamWriter OrdnerDatei = new StreamWriter(Application.StartupPath + "\\CFG\\ordner.cfg");
                OrdnerDatei.WriteLine(Application.StartupPath + "\\PRK\\");
                OrdnerDatei.WriteLine(Application.StartupPath + "\\PRF\\");
                OrdnerDatei.Close();

                textBox_ProtokollPfad.Text = Application.StartupPath + "\\PRK\\";
                Form_Messmodul.Messen.PRF_Pfad = Application.StartupPath + "\\PRF\\";  
            }

            // Prüfprogram-Name initialisieren
            if (Konfiguration.Barcode_scannen)
            {
                 // In scanner mode the name box is locked because the program name comes from the
                 // barcode.
                 textBox_Prüfprogramm.Enabled = false;

                // The first six barcode characters plus ".prf" give the name: "1234567890" gives
                // "123456.prf", while "1234" gives "1234.prf" and an empty barcode gives ".prf".
                if (textBox_Barcode.Text.Length >= 6)
                {
                    // Prüfprogrammnamen auf den kompletten Barcode - falls dieser weniger wie 7 Zeichen hat - oder auf die ersten sechs Stellen des Barcodes setzen
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text.Substring(0, 6) + ".prf";
                }
                else
                {
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text + ".prf";
                }
            }
            else
            {
                // der eingegebene Prüfprogrammname ist nur für die manuelle Eingabe gedacht, wird also bei netter Scanner-Benutzung nicht verwendet
                textBox_Prüfprogramm.Enabled = true;

                // bei manueller Eingabe wird der letzte Prüfprogrammname herangezogen
                textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                // Setting the name box raises textBox_Prüfprogramm_TextChanged. That handler
                // writes the name back to PRF_ohnePfad only when it ends in ".prf".
                textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;
            }

            // NUM:<nr> vom Programmstart in die Nummernmaske übernehmen
            if (Form_Messmodul.Messen.Nummerierung)
            {
                // Checking Ein raises radioButton_Nummerierung_ein_CheckedChanged, which enables
                // the numbering controls and sets Messen.Nummerierung. The mask box has only a
                // Leave handler, so assigning its text next does not split it, and PrüfnummerTeil
                // stays null.
                radioButton_Nummerierung_ein.Checked = true;
                textBox_Nummerierung.Text = Form_Messmodul.Messen.Prüfnummer;
            }

            // Overwrites Messen.LaufendeNummer with the box value, which is 0 while the box still
            // holds the designer text "0".
            Form_Messmodul.Messen.LaufendeNummer = Convert.ToInt16(textBox_Laufende_Nummer.Text);
        }

        /// <summary>
        /// Runs after Load, each time the form is displayed. It copies the logging, barcode,
        /// numbering and extension state from Messen and Konfiguration into the controls, and most
        /// of the assignments raise the same handlers that the operator's clicks would.
        /// </summary>
        private void Form_Barcode_Shown(object sender, EventArgs e)
        {
            if (Program.DEBUG_EVENTS)
            {
                MessageBox.Show("Form_Barcode_Shown", "EVENT");
            }

            // Mirrors the stored logging flag. Checking Ein raises
            // radioButton_Protokoll_ein_CheckedChanged, which enables the logging controls and
            // reads name and folder from Messen. The assignments that follow repeat those values.
            if (Form_Messmodul.Messen.Protokoll)
            {
                radioButton_Protokoll_ein.Checked = true;
                radioButton_Protokoll_aus.Checked = false ;

                textBox_Protokoll.Text = Form_Messmodul.Messen.ProtokollDateiname;
                textBox_Protokoll.Enabled = true;

                textBox_ProtokollPfad.Text = Form_Messmodul.Messen.ProtokollPfad;

            }
            else
            {
                // When Ein was checked before, unchecking it raises the Ein handler's else branch,
                // which disables the logging controls. When Aus was already checked, no handler
                // runs.
                radioButton_Protokoll_aus.Checked = true;
                radioButton_Protokoll_ein.Checked = false;
            }

            // Prüfprogram-Name initialisieren
            if (Konfiguration.Barcode_scannen)
            {
                // Derives the name again in the same way as Load, using whatever the barcode box
                // holds at display time.
                textBox_Prüfprogramm.Enabled = false;

                if (textBox_Barcode.Text.Length >= 6)
                {
                    // Prüfprogrammnamen auf die ersten sechs Stellen des Barcodes setzen
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text.Substring(0, 6) + ".prf";
                }
                else
                {
                    // Prüfprogrammnamen auf den kompletten Barcode setzen
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text + ".prf";
                }
                                
                // Selecting all the text and focusing the box lets the next scan or typed input
                // replace the previous barcode instead of appending to it.
                textBox_Barcode.SelectAll();
                textBox_Barcode.Focus();
                // When the state flips, this raises checkBox_Barcode_erzwingen_CheckedChanged.
                // That handler locks the numbering radio buttons and the step box and sets
                // Konfiguration.Barcode_scannen.
                checkBox_Barcode_erzwingen.Checked = true;
            }
            else
            {
                textBox_Prüfprogramm.Enabled = true;
                // When the state flips, the handler's else branch runs and unlocks the numbering
                // radio buttons and the step box.
                checkBox_Barcode_erzwingen.Checked = false;
                
                // If the last test program still exists, focus goes to Starten so that Enter
                // starts the test. Otherwise focus goes to the name box for typing.
                if (File.Exists(Form_Messmodul.Messen.PRF_mitPfad))
                {
                    // der eingegebene Prüfprogrammname ist nur für die manuelle Eingabe gedacht, wird also bei netter Scanner-Benutzung nicht verwendet
                    textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                    textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;

                    button_Barcode_OK.Focus();
                }
                else
                {
                    textBox_Prüfprogramm.Focus();
                }

            }

            // With auto numbering on, the running number advances only after a passed test. For
            // example, number 7 with step 1 becomes 8 after a pass, and stays 7 after a failure.
            if (USB_Schaltmatrix_Bibliothek.Konfiguration.Auto_Nummerierung)
            {
                checkBox_AutoNummer.Checked = true;

                if (Form_Messmodul.Messen.PrüfungErfolgreich)
                {
                    Form_Messmodul.Messen.LaufendeNummer += Form_Messmodul.Messen.Schrittweite;
                }
                
                // Writing the box raises textBox_Laufende_Nummer_TextChanged, which parses the
                // text back into Messen.LaufendeNummer.
                textBox_Laufende_Nummer.Text = Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);

                // While the mask still reads the designer default "xxx*xxx", it is left as it is
                // and no test number is stored. Any other text is rebuilt from the split mask
                // parts.
                if (textBox_Nummerierung.Text != "xxx*xxx")
                {
                    try
                    {
                        if (Form_Messmodul.Messen.LaufendeNummer >= 0 & Form_Messmodul.Messen.LaufendeNummer <= 9)
                        {
                            // Pads to four digits: 0 to 9 get "000", 10 to 99 get "00", and 100 to
                            // 999 get "0". With parts "AB" and "-X", 42 gives "AB0042-X" and 12345
                            // gives "AB12345-X". A negative number such as -5 falls through to the
                            // unpadded branch and gives "AB-5-X".
                            textBox_Nummerierung.Text = PrüfnummerTeil[0] + "000" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                        }
                        else if (Form_Messmodul.Messen.LaufendeNummer >= 10 & Form_Messmodul.Messen.LaufendeNummer <= 99)
                        {
                            textBox_Nummerierung.Text = PrüfnummerTeil[0] + "00" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                        }
                        else if (Form_Messmodul.Messen.LaufendeNummer >= 100 & Form_Messmodul.Messen.LaufendeNummer <= 999)
                        {
                            textBox_Nummerierung.Text = PrüfnummerTeil[0] + "0" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                        }
                        else
                        {
                            textBox_Nummerierung.Text = PrüfnummerTeil[0] + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // Reached when PrüfnummerTeil is still null because no mask has been split
                        // yet. The same padding then yields only the number, for example 42 gives
                        // "0042".
                        if (Form_Messmodul.Messen.LaufendeNummer >= 0 & Form_Messmodul.Messen.LaufendeNummer <= 9)
                        {
                            textBox_Nummerierung.Text = "000" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                        }
                        else if (Form_Messmodul.Messen.LaufendeNummer >= 10 & Form_Messmodul.Messen.LaufendeNummer <= 99)
                        {
                            textBox_Nummerierung.Text = "00" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                        }
                        else if (Form_Messmodul.Messen.LaufendeNummer >= 100 & Form_Messmodul.Messen.LaufendeNummer <= 999)
                        {
                            textBox_Nummerierung.Text = "0" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                        }
                        else
                        {
                            textBox_Nummerierung.Text = Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                        }
                    }
                // The rebuilt mask becomes the test number in Messen. This happens only inside the
                // non-default branch.
                Form_Messmodul.Messen.Prüfnummer = textBox_Nummerierung.Text;
                }


            }
            else
            {
                // Unchecking raises checkBox_AutoNummer_CheckedChanged, which writes false into
                // Konfiguration.Auto_Nummerierung.
                checkBox_AutoNummer.Checked = false;
            }



            // Prüfprotoll-Erweiterungen Checkbox Status lesen
            if (Form_Messmodul.Messen.ProtokollErweiterung)
            {
                // Setting the checkbox raises checkBox_Protokoll_Erweiterung_CheckedChanged, which
                // writes the same flag and box states again. The explicit assignments cover the
                // case where Checked does not change and no handler runs.
                checkBox_Protokoll_Erweiterung.Checked = true;
                textBox_Prüfernummer.Enabled = true;
                textBox_Prüflosnummer.Enabled = true;
            }
            else
            {
                checkBox_Protokoll_Erweiterung.Checked = false;
                textBox_Prüfernummer.Enabled = false;
                textBox_Prüflosnummer.Enabled = false;
            }

        }
        #endregion

        private void button_Barcode_OK_Click(object sender, EventArgs e)
        {
            // The full path is rebuilt from the chosen name whenever both parts are longer than
            // four characters. For example, "C:\PRF" and "123456.prf" give "C:\PRF\123456.prf".
            if (Form_Messmodul.Messen.PRF_ohnePfad != null && Form_Messmodul.Messen.PRF_Pfad.Length > 4 & Form_Messmodul.Messen.PRF_ohnePfad.Length > 4)
            {
                // Joins folder and name with a backslash. Skipped when PRF_ohnePfad is null or
                // either part has four characters or fewer, so a bare ".prf" never replaces the
                // existing PRF_mitPfad.
                Form_Messmodul.Messen.PRF_mitPfad = Form_Messmodul.Messen.PRF_Pfad + "\\" + Form_Messmodul.Messen.PRF_ohnePfad;
            }
           
            // Ordner-Auswählen-Dialogbox, wenn das durch Barcode assozierte Prüfprogramm nicht existiert
            if (!File.Exists(Form_Messmodul.Messen.PRF_mitPfad))
            {
                // In manual mode a missing program opens a file dialog. In scanner mode the three
                // path values are shown instead, and DialogResult None keeps the form open.
                if (!Konfiguration.Barcode_scannen)
                {
                    // Versuch die Prüfdatei manuell zu öffnen, falls:
                    // .... kein Prüfprogramm angegeben, ODER
                    // .... ehemaliges Prüfprogramm nicht mehr existent ist, z.B. da gelöscht, oder im Testbetrieb noch nicht vorhanden

                    OpenFileDialog ofd = new OpenFileDialog();
                    // CheckFileExists makes the dialog return only files that exist. So after OK
                    // here, the existence check at the end of this method passes and the form
                    // closes with OK.
                    ofd.Filter = "Prüfprogramme (*.PRF)|*.PRF|Alle Dateitypen (*.*)|*.*";
                    ofd.InitialDirectory = Form_Messmodul.Messen.PRF_Pfad;
                    ofd.Title = "Prüfprogramm auswählen";
                    ofd.CheckFileExists = true;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        Form_Messmodul.Messen.PRF_ohnePfad = ofd.SafeFileName;
                        Form_Messmodul.Messen.PRF_mitPfad = ofd.FileName;
                        // The folder is the full name up to the last backslash, without that
                        // backslash. For example, "C:\Tests\123456.prf" gives "C:\Tests".
                        Form_Messmodul.Messen.PRF_Pfad = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('\\'));

                        // Ordnernamen in Datei ordner.cfg schreiben
                        StreamWriter OrdnerDatei = new StreamWriter(Application.StartupPath + "\\CFG\\ordner.cfg");
                        // ordner.cfg is rewritten in the order Load reads it: protocol folder on
                        // the first line, test-program folder on the second.
                        OrdnerDatei.WriteLine(Form_Messmodul.Messen.ProtokollPfad);
                        OrdnerDatei.WriteLine(Form_Messmodul.Messen.PRF_Pfad);
                        OrdnerDatei.Close();
                        
                        // Cancelling the file dialog leaves PRF_mitPfad missing, so the final
                        // check below does not set OK and the settings dialog stays open.
                        textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                        textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;
                    }

                    ofd.Dispose();
                }
                else
                {
                    // Barcode wurde gescannt, und es existiert kein zugehöriges Prüfprogramm
                    MessageBox.Show("Das aus dem gescannten Barcode abgeleitete Prüfprogramm existiert nicht!" + "\r\n\r\n" + "PRF_mitPfad <" + Form_Messmodul.Messen.PRF_mitPfad + ">" + "\r\n" + "PRF_ohnePad <" + Form_Messmodul.Messen.PRF_ohnePfad + ">" + "\r\n" + "PRF_PFad <" + Form_Messmodul.Messen.PRF_Pfad + ">");
                    
                    // verhindert das Schließen der FormBarcode
                    DialogResult = DialogResult.None;
                }
            }

            // In manual mode the test number is the mask box text, which can still be the default
            // "xxx*xxx". In scanner mode it is the complete barcode, not the six-character program
            // name.
            if (!Konfiguration.Barcode_scannen)
            {
                Form_Messmodul.Messen.Prüfnummer = textBox_Nummerierung.Text;
            }
            else
            {
                Form_Messmodul.Messen.Prüfnummer = textBox_Barcode.Text;  
            }

            // Closes the dialog with OK only when the test program exists; otherwise it stays open.
            if (File.Exists(Form_Messmodul.Messen.PRF_mitPfad))
            {
                DialogResult = DialogResult.OK;
            }


        }

        /// <summary>
        /// Switches between scanner mode and manual mode. Konfiguration.Barcode_scannen is the flag
        /// that Load, Shown, the barcode handlers and Starten all branch on.
        /// </summary>
        private void checkBox_Barcode_erzwingen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Barcode_erzwingen.Checked)
            {
                textBox_Prüfprogramm.Enabled = false;
                textBox_Prüfprogramm.Text = null;
                textBox_PRF_Pfad.Text = null;

                textBox_Barcode.SelectAll();
                textBox_Barcode.Focus();
                // Assigning the value the checkbox already holds raises no further CheckedChanged,
                // so this line does not re-enter the handler.
                checkBox_Barcode_erzwingen.Checked = true;

                // In scanner mode the test number comes from the barcode, so the numbering on/off
                // buttons and the step box are locked.
                radioButton_Nummerierung_aus.Enabled = false;
                radioButton_Nummerierung_ein.Enabled = false;
                textBox_Schrittweite.Enabled = false;

                Konfiguration.Barcode_scannen = true;
            }
            else
            {
                // Manual mode: the name box is unlocked, and the last program is shown again if
                // its file still exists.
                textBox_Prüfprogramm.Enabled = true;
                checkBox_Barcode_erzwingen.Checked = false;

                // Same focus rule as in Shown. An existing program puts focus on Starten, and a
                // missing one puts focus on the name box.
                if (File.Exists(Form_Messmodul.Messen.PRF_mitPfad))
                {
                    // der eingegebene Prüfprogrammname ist nur für die manuelle Eingabe gedacht, wird also bei netter Scanner-Benutzung nicht verwendet
                    textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                    textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;
                    button_Barcode_OK.Focus();
                }
                else
                {
                    textBox_Prüfprogramm.Focus();
                }
                radioButton_Nummerierung_aus.Enabled = true;
                radioButton_Nummerierung_ein.Enabled = true;
                textBox_Schrittweite.Enabled = true;

                Konfiguration.Barcode_scannen = false;
            }
        }

        /// <summary>
        /// Also runs when Ein is unchecked by choosing Aus, and then the else branch disables every
        /// numbering control and clears Messen.Nummerierung.
        /// </summary>
        private void radioButton_Nummerierung_ein_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Nummerierung_ein.Checked)
            {
                // The step box is usable only when numbering is on and auto numbering is checked.
                if (checkBox_AutoNummer.Checked)
                {
                    textBox_Schrittweite.Enabled = true;
                }
                else
                {
                    textBox_Schrittweite.Enabled = false;
                }
                checkBox_AutoNummer.Enabled = true;
                textBox_Nummerierung.Enabled = true;
                textBox_Laufende_Nummer.Enabled = true;
                checkBox_AutoNummer.Enabled = true;

                // Messen.Nummerierung is the flag that Load reads to turn numbering back on the
                // next time the form loads.
                Form_Messmodul.Messen.Nummerierung = true;
            }
            else
            {
                textBox_Schrittweite.Enabled = false;
                checkBox_AutoNummer.Enabled = false;
                textBox_Nummerierung.Enabled = false;
                textBox_Laufende_Nummer.Enabled = false;
                checkBox_AutoNummer.Enabled = false;
                
                Form_Messmodul.Messen.Nummerierung = false;
            }
        }



        /// <summary>
        /// Prüfprogramm waehlen 
        /// </summary>
        private void button_Prüfprogramm_öffnen_Click(object sender, EventArgs e)
        {
            // Picks a test program from the stored program folder. After a choice it updates the
            // three PRF fields in Messen, the two boxes and ordner.cfg. Cancelling changes
            // nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Prüfprogramm (*.PRF)|*.PRF|Alle Dateitypen (*.*)|*.*";
            ofd.InitialDirectory = Form_Messmodul.Messen.PRF_Pfad;
            ofd.Title = "Prüfprogramm auswählen";
            ofd.CheckFileExists = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Form_Messmodul.Messen.PRF_ohnePfad = ofd.SafeFileName;
                Form_Messmodul.Messen.PRF_mitPfad = ofd.FileName;
                // Same split as in the Starten handler: "C:\Tests\123456.prf" gives the folder
                // "C:\Tests", without a trailing backslash.
                Form_Messmodul.Messen.PRF_Pfad = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('\\'));

                textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;

                // Ordnernamen in Datei ordner.cfg schreiben
                StreamWriter OrdnerDatei = new StreamWriter(Application.StartupPath + "\\CFG\\ordner.cfg");
                // Protocol folder first and program folder second, the order Load reads back.
                OrdnerDatei.WriteLine(Form_Messmodul.Messen.ProtokollPfad);
                OrdnerDatei.WriteLine(Form_Messmodul.Messen.PRF_Pfad);
                OrdnerDatei.Close();
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Opens the current test program in an external editor. If the file is missing, the
        /// operator is asked to pick one first.
        /// </summary>
        private void textBox_Prüfprogramm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            String Editor = String.Empty;

            // The editor path is chosen by platform. Win32Windows and NT major versions 4 and 5
            // get a fixed path under c:\programme.
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32Windows)
            {
                // Windows 98/ME
                Editor = "c:\\programme\\notepad++\\notepad++.exe";
            }
            else if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                // Major=4 -> Windows NT 4.0
                if (System.Environment.OSVersion.Version.Major == 4)
                {
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                else if (System.Environment.OSVersion.Version.Major == 5)
                {
                    // Major=5 -> Windows 2000/XP/.NET-Server
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                // Major=6 -> Windows Vista/7

                if (System.Environment.OSVersion.Version.Major == 6 & !System.IO.File.Exists(Editor))
                {
                    // For NT major version 6, Editor is still empty at this point, so File.Exists
                    // fails and the "Program Files (x86)" path is used. Any other major version
                    // leaves Editor empty.
                    Editor = "c:\\Program Files (x86)\\notepad++\\notepad++.exe";
                }
                
            }

            // When the chosen editor file is not present, including the empty-path case, a message
            // names it and the Windows editor notepad.exe is used instead.
            if (!System.IO.File.Exists(Editor))
            {
                MessageBox.Show("Editor <" + Editor.ToUpper() + "> nicht vorhanden! Verwendet wird deshalb Windows-Notepad!");
                Editor = "notepad.exe";
            }


            // Uses the full stored path, not the text in the name box, so a typed but unconfirmed
            // name is not opened.
            String Dateiname = Form_Messmodul.Messen.PRF_mitPfad;

            // When the stored program is missing, a picked file updates Messen and both boxes, but
            // this handler leaves ordner.cfg as it is.
            if (!System.IO.File.Exists(Dateiname))
            {
                // Versuch die Prüfdatei manuell zu öffnen, falls:
                // .... kein Prüfprogramm angegeben, ODER
                // .... ehemaliges Prüfprogramm nicht mehr existent ist, z.B. da gelöscht, oder im Testbetrieb noch nicht vorhanden

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Prüfprogramm (*.PRF)|*.PRF|Alle Dateitypen (*.*)|*.*";
                ofd.InitialDirectory = Form_Messmodul.Messen.PRF_Pfad;
                ofd.Title = "Prüfprogramm auswählen";
                ofd.CheckFileExists = true;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Form_Messmodul.Messen.PRF_ohnePfad = ofd.SafeFileName;
                    Form_Messmodul.Messen.PRF_mitPfad = ofd.FileName;
                    Form_Messmodul.Messen.PRF_Pfad = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('\\'));

                    textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                    textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;

                    // The path is wrapped in quotes so that a path with spaces reaches the editor
                    // as one argument.
                    System.Diagnostics.Process.Start(Editor, "\"" + ofd.FileName + "\"");
                }

                ofd.Dispose();
            }
            else
            {
                System.Diagnostics.Process.Start(Editor, "\"" + Dateiname + "\"");
            }

        }

        /// <summary>
        /// Turns the mask into a test number when the mask box loses focus. Any exception is shown
        /// as a message, and the box keeps whatever text it had reached.
        /// </summary>
        private void textBox_Nummerierung_Leave(object sender, EventArgs e)
        {
            try
            {
                // If a mask has been split before and the text has no '*', a '*' is appended so
                // that the split gives the text and an empty tail, for example "ABC" becomes
                // "ABC*" with parts "ABC" and "". With no earlier split and no '*', nothing
                // happens.
                if (!textBox_Nummerierung.Text.Contains("*") & !(PrüfnummerTeil == null))
                {
                    textBox_Nummerierung.Text = textBox_Nummerierung.Text + "*";
                }

                // A mask with more than one '*' splits into more parts, and only the first two are
                // used.
                if (textBox_Nummerierung.Text.Length >= 1 & textBox_Nummerierung.Text.Contains("*"))
                {
                    GanzePrüfnummer = textBox_Nummerierung.Text;
                    PrüfnummerTeil = GanzePrüfnummer.Split('*');

                    // Same four-digit padding as in Shown. For example, mask "AB*-X" with running
                    // number 5 becomes "AB0005-X".
                    if (Form_Messmodul.Messen.LaufendeNummer >= 0 & Form_Messmodul.Messen.LaufendeNummer <= 9)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "000" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 10 & Form_Messmodul.Messen.LaufendeNummer <= 99)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "00" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 100 & Form_Messmodul.Messen.LaufendeNummer <= 999)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "0" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }

                    // The filled-in mask is stored as the test number that Starten passes on in
                    // manual mode.
                    Form_Messmodul.Messen.Prüfnummer = textBox_Nummerierung.Text;
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// An empty box is skipped, so the operator can clear it and type a new number.
        /// </summary>
        private void textBox_Laufende_Nummer_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Laufende_Nummer.Text.Length > 0)
            {
                try
                {
                    // Int16 accepts -32768 to 32767. Text such as "40000" or "12a" throws, which
                    // ends in the catch.
                    Form_Messmodul.Messen.LaufendeNummer = Convert.ToInt16(textBox_Laufende_Nummer.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // Clearing raises this handler again with empty text, which the length check
                    // skips. Messen.LaufendeNummer keeps its previous value.
                    textBox_Laufende_Nummer.Clear();
                }
            }
        }

        /// <summary>
        /// Checks and applies the running number when the box loses focus, then rebuilds the mask
        /// text from it.
        /// </summary>
        private void textBox_Laufende_Nummer_Leave(object sender, EventArgs e)
        {
            if (textBox_Laufende_Nummer.Text.Length == 0)
            {
                MessageBox.Show("Laufende Nummer darf nicht leer sein." + "\r\n" + "\n" + " Die automatische Nummerierung wird deshalb deaktiviert!");
                // Unchecking Ein raises radioButton_Nummerierung_ein_CheckedChanged, whose else
                // branch disables the numbering controls and clears Messen.Nummerierung.
                radioButton_Nummerierung_ein.Checked = false;
                radioButton_Nummerierung_aus.Checked = true;
             }
            else
            {
                // String in Int16 wandeln
                try
                {
                    // Parses again because the TextChanged handler skips empty text. On failure
                    // the box is cleared and the formatting below uses the previous Messen value.
                    Form_Messmodul.Messen.LaufendeNummer = Convert.ToInt16(textBox_Laufende_Nummer.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    textBox_Laufende_Nummer.Clear();
                }

                // Prüfnummer auf Fomat der Nummerierungsmaske anpassen
                try
                {
                    // Unlike Shown, there is no check for the default mask here. When no mask has
                    // been split, the catch writes the bare number even over "xxx*xxx".
                    if (Form_Messmodul.Messen.LaufendeNummer >= 0 & Form_Messmodul.Messen.LaufendeNummer <= 9)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "000" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 10 & Form_Messmodul.Messen.LaufendeNummer <= 99)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "00" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 100 & Form_Messmodul.Messen.LaufendeNummer <= 999)
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + "0" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                    else
                    {
                        textBox_Nummerierung.Text = PrüfnummerTeil[0] + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer) + PrüfnummerTeil[1];
                    }
                }
                catch (NullReferenceException)
                {
                    // For example, running number 7 with no split mask gives "0007".
                    if (Form_Messmodul.Messen.LaufendeNummer >= 0 & Form_Messmodul.Messen.LaufendeNummer <= 9)
                    {
                        textBox_Nummerierung.Text = "000" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 10 & Form_Messmodul.Messen.LaufendeNummer <= 99)
                    {
                        textBox_Nummerierung.Text = "00" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                    }
                    else if (Form_Messmodul.Messen.LaufendeNummer >= 100 & Form_Messmodul.Messen.LaufendeNummer <= 999)
                    {
                        textBox_Nummerierung.Text = "0" + Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                    }
                    else
                    {
                        textBox_Nummerierung.Text = Convert.ToString(Form_Messmodul.Messen.LaufendeNummer);
                    }
                }

                // Whichever branch ran, the box text becomes the test number.
                Form_Messmodul.Messen.Prüfnummer = textBox_Nummerierung.Text;
            }
        }

        /// <summary>
        /// Enter in the name box completes the extension and then starts the test.
        /// </summary>
        private void textBox_Prüfprogramm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The check ignores case, so "123456.PRF" is kept as it is and "123456" becomes
                // "123456.prf". AppendText raises TextChanged, which stores the completed name in
                // PRF_ohnePfad before the click runs.
                if (!textBox_Prüfprogramm.Text.ToLower().EndsWith(".prf"))
                {
                    textBox_Prüfprogramm.AppendText(".prf");
                }
                // PerformClick runs button_Barcode_OK_Click, which closes the dialog with OK when
                // the test program exists. So Enter starts the test.
                button_Barcode_OK.PerformClick();
            }
        }

        /// <summary>
        /// Stores the trimmed text. The box itself keeps its spaces, so "  5 " stores "5" and a box
        /// of only spaces stores an empty string.
        /// </summary>
        private void textBox_Parameter_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Parameter.Text.Length > 0)
            {
                // Messen.PRF_Startparameter is read outside this form.
                Form_Messmodul.Messen.PRF_Startparameter = textBox_Parameter.Text.Trim();
            }
            else
            {
                // An empty box sets Messen.PRF_Startparameter to null, not to an empty string.
                textBox_Parameter.Text = null;
                Form_Messmodul.Messen.PRF_Startparameter = null;
            }
        }

        /// <summary>
        /// Same rule as the parameter box: the trimmed text is stored in Messen.Sprungziel, and an
        /// empty box stores null.
        /// </summary>
        private void textBox_Sprungziel_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Sprungziel.Text.Length > 0)
            {
                Form_Messmodul.Messen.Sprungziel = textBox_Sprungziel.Text.Trim();
            }
            else
            {
                textBox_Sprungziel.Text = null;
                Form_Messmodul.Messen.Sprungziel = null;
            }
        }

        /// <summary>
        /// Same editor choice and fallback as the double-click on the name box. Unlike that
        /// handler, a file picked here is also written to ordner.cfg.
        /// </summary>
        private void button_PrüfprogrammEditieren_Click(object sender, EventArgs e)
        {
            String Editor = String.Empty;

            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32Windows)
            {
                // Windows 98/ME
                Editor = "c:\\programme\\notepad++\\notepad++.exe";
            }
            else if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                // Major=4 -> Windows NT 4.0
                if (System.Environment.OSVersion.Version.Major == 4)
                {
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                else if (System.Environment.OSVersion.Version.Major == 5)
                {
                    // Major=5 -> Windows 2000/XP/.NET-Server
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                // Major=6 -> Windows Vista/7

                if (System.Environment.OSVersion.Version.Major == 6 & !System.IO.File.Exists(Editor))
                {
                    Editor = "c:\\Program Files (x86)\\notepad++\\notepad++.exe";
                }

            }

            if (!System.IO.File.Exists(Editor))
            {
                MessageBox.Show("Editor <" + Editor.ToUpper() + "> nicht vorhanden! Verwendet wird deshalb Windows-Notepad!");
                Editor = "notepad.exe";
            }


            String Dateiname = Form_Messmodul.Messen.PRF_mitPfad;

            // The stored program is missing, so the operator picks one. That file is then opened,
            // and its folder is remembered in Messen and ordner.cfg.
            if (!System.IO.File.Exists(Dateiname))
            {
                // Versuch die Prüfdatei manuell zu öffnen, falls:
                // .... kein Prüfprogramm angegeben, ODER
                // .... ehemaliges Prüfprogramm nicht mehr existent ist, z.B. da gelöscht, oder im Testbetrieb noch nicht vorhanden

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Prüfprogramm (*.PRF)|*.PRF|Alle Dateitypen (*.*)|*.*";
                ofd.InitialDirectory = Form_Messmodul.Messen.PRF_Pfad;
                ofd.Title = "Prüfprogramm auswählen";
                ofd.CheckFileExists = true;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Form_Messmodul.Messen.PRF_ohnePfad = ofd.SafeFileName;
                    Form_Messmodul.Messen.PRF_mitPfad = ofd.FileName;
                    Form_Messmodul.Messen.PRF_Pfad = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('\\'));

                    // Ordnernamen in Datei ordner.cfg schreiben
                    StreamWriter OrdnerDatei = new StreamWriter(Application.StartupPath + "\\CFG\\ordner.cfg");
                    // Protocol folder first and program folder second, the order Load reads.
                    OrdnerDatei.WriteLine(Form_Messmodul.Messen.ProtokollPfad);
                    OrdnerDatei.WriteLine(Form_Messmodul.Messen.PRF_Pfad);
                    OrdnerDatei.Close();

                    textBox_Prüfprogramm.Text = Form_Messmodul.Messen.PRF_ohnePfad;
                    textBox_PRF_Pfad.Text = Form_Messmodul.Messen.PRF_Pfad;

                    System.Diagnostics.Process.Start(Editor, "\"" + ofd.FileName + "\"");
                }

                ofd.Dispose();
            }
            else
            {
                System.Diagnostics.Process.Start(Editor, "\"" + Dateiname + "\"");
            }
        }

        /// <summary>
        /// Program.Runmode takes 0, 1 or 2 as commented below. The two single-step checkboxes
        /// exclude each other.
        /// </summary>
        private void checkBox_Einzelprüfschritt_CheckedChanged(object sender, EventArgs e)
        {
            // Test ob Prüfschritte im Einzelschrittbetrieb durchgeführt werden sollen.
            if (this.checkBox_Einzelprüfschritt.Checked)
            {
                Program.Runmode = 2; // Einzelprüfschritt
                // Unchecking the other box raises its handler. That handler finds itself unchecked
                // and this box checked, so it writes Runmode 2 again and the final value holds.
                this.checkBox_Einzelbefehl.Checked = false;
            }
            else
                if (this.checkBox_Einzelbefehl.Checked)
                {
                    Program.Runmode = 1; // Einzelbefehl
                }                      
                else
                {
                    Program.Runmode = 0; // Normal
                }
        }

        /// <summary>
        /// Mirror of checkBox_Einzelprüfschritt_CheckedChanged. Checking this box while the step
        /// box is checked first sets 1, and the step box's handler then confirms 1.
        /// </summary>
        private void checkBox_Einzelbefehl_CheckedChanged(object sender, EventArgs e)
        {
            // Test ob Prüfbefehle im Einzelschrittbetrieb durchgeführt werden sollen.
            if (this.checkBox_Einzelbefehl.Checked)
            {
                Program.Runmode = 1; // Einzelbefehl
                this.checkBox_Einzelprüfschritt.Checked = false;
            }
            else
                if (this.checkBox_Einzelprüfschritt.Checked)
                {
                    Program.Runmode = 2; // Einzelprüfschritt
                }
                else
                {
                    Program.Runmode = 0; // Normal
                }
        }

        /// <summary>
        /// Konfiguration.Auto_Nummerierung is the flag that Shown reads to decide whether the
        /// running number advances.
        /// </summary>
        private void checkBox_AutoNummer_CheckedChanged(object sender, EventArgs e)
        {
            USB_Schaltmatrix_Bibliothek.Konfiguration.Auto_Nummerierung = checkBox_AutoNummer.Checked;

            if (radioButton_Nummerierung_ein.Checked)
            {
                // Here the step box follows the numbering Ein button, not the state of this
                // checkbox.
                textBox_Schrittweite.Enabled = true;
            }
            else
            {
                textBox_Schrittweite.Enabled = false;
            }
        }

        private void textBox_Prüfprogramm_TextChanged(object sender, EventArgs e)
        {
            // The match ignores case and needs the full extension, so "123456.PRF" is stored as
            // well. Partial names while typing do not overwrite PRF_ohnePfad.
            if (textBox_Prüfprogramm.Text.ToLower().EndsWith(".prf"))
            {
                // Also the path by which the ".prf" appended by KeyPress, Leave or a derived
                // barcode name reaches Messen.
                Form_Messmodul.Messen.PRF_ohnePfad = textBox_Prüfprogramm.Text;
            }
        }

        private void textBox_Schrittweite_TextChanged(object sender, EventArgs e)
        {
            // An empty box is skipped, so the operator can clear it to type a new step.
            if (textBox_Schrittweite.Text.Length > 0)
            {
                try
                {
                    // Non-numeric or out-of-range text ends in the catch.
                    Form_Messmodul.Messen.Schrittweite = Convert.ToInt16(textBox_Schrittweite.Text);
                }
                catch
                {
                    MessageBox.Show("Fehlerhafte Eingabe der Schrittweite, wird auf 1 gesetzt!", "textBox_Schrittweite_TextChanged");
                }
            }
        }

        /// <summary>
        /// Unlike TextChanged, an empty box is parsed here too and ends in the catch.
        /// </summary>
        private void textBox_Schrittweite_Leave(object sender, EventArgs e)
        {
            try
            {
                Form_Messmodul.Messen.Schrittweite = Convert.ToInt16(textBox_Schrittweite.Text);
            }
            catch
            {
                MessageBox.Show("Fehlerhafte Eingabe der Schrittweite, wird auf 1 gesetzt!", "textBox_Schrittweite_Leave");
            }
        }

        /// <summary>
        /// A non-empty name gets ".prf" on leaving the box, for example "123456" becomes
        /// "123456.prf". An empty box stays empty.
        /// </summary>
        private void textBox_Prüfprogramm_Leave(object sender, EventArgs e)
        {
            if (textBox_Prüfprogramm.Text.Length > 0 & !textBox_Prüfprogramm.Text.ToLower().EndsWith(".prf"))
            {
                textBox_Prüfprogramm.AppendText(".prf");
            }
        }

        /// <summary>
        /// Scanner path: Enter in the barcode box derives the program name and starts the test at
        /// once. In manual mode Enter does nothing here.
        /// </summary>
        private void textBox_Barcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && Konfiguration.Barcode_scannen)
            {
                if (textBox_Barcode.Text.Length >= 6)
                {
                    // Assigning a name that ends in ".prf" raises
                    // textBox_Prüfprogramm_TextChanged, which stores it in PRF_ohnePfad. The
                    // Starten handler then builds PRF_mitPfad from it, for example "1234567890"
                    // becomes the program folder plus "\123456.prf".
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text.Substring(0, 6) + ".prf";
                }
                else
                {
                    textBox_Prüfprogramm.Text = textBox_Barcode.Text + ".prf";
                }
                // Nach dem Scan die Barcodenummer als Prüfnummer nehmen
                Form_Messmodul.Messen.Prüfnummer = textBox_Barcode.Text;

                // The Starten handler stores the test number again from the barcode box, because
                // scanner mode is on.
                button_Barcode_OK.PerformClick();
            }
        }

        private void checkBox_Protokoll_Erweiterung_CheckedChanged(object sender, EventArgs e)
        {
            // Messen.ProtokollErweiterung follows Checked and enables or disables the inspector
            // and lot number boxes to match.
            if (!checkBox_Protokoll_Erweiterung.Checked)
            {
                Form_Messmodul.Messen.ProtokollErweiterung = false;
                textBox_Prüfernummer.Enabled = false;
                textBox_Prüflosnummer.Enabled = false;
            }
            else
            {
                Form_Messmodul.Messen.ProtokollErweiterung = true;
                textBox_Prüfernummer.Enabled = true;
                textBox_Prüflosnummer.Enabled = true;
            }

        }

        /// <summary>
        /// Every keystroke is copied into Messen.Prüfernummer. The box is enabled only while the
        /// protocol extension is checked.
        /// </summary>
        private void textBox_Prüfernummer_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Prüfernummer.Text != null)
            {
                Form_Messmodul.Messen.Prüfernummer = textBox_Prüfernummer.Text;
            }
        }

        /// <summary>
        /// Every keystroke is copied into Messen.Prüflosnummer. Like the inspector box, it is
        /// enabled only with the extension checked.
        /// </summary>
        private void textBox_Prüflosnummer_TextChanged(object sender, EventArgs e)
        {
            if (textBox_Prüflosnummer.Text != null)
            {
                Form_Messmodul.Messen.Prüflosnummer = textBox_Prüflosnummer.Text;   
            }
        }

        /// <summary>
        /// Opens the current protocol file in the same editor choice as the program handlers.
        /// </summary>
        private void textBox_Protokoll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            String Editor = String.Empty;

            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32Windows)
            {
                // Windows 98/ME
                Editor = "c:\\programme\\notepad++\\notepad++.exe";
            }
            else if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                // Major=4 -> Windows NT 4.0
                if (System.Environment.OSVersion.Version.Major == 4)
                {
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                else if (System.Environment.OSVersion.Version.Major == 5)
                {
                    // Major=5 -> Windows 2000/XP/.NET-Server
                    Editor = "c:\\programme\\notepad++\\notepad++.exe";
                }
                // Major=6 -> Windows Vista/7

                if (System.Environment.OSVersion.Version.Major == 6 & !System.IO.File.Exists(Editor))
                {
                    Editor = "c:\\Program Files (x86)\\notepad++\\notepad++.exe";
                }

            }

            if (!System.IO.File.Exists(Editor))
            {
                MessageBox.Show("Editor <" + Editor.ToUpper() + "> nicht vorhanden! Verwendet wird deshalb Windows-Notepad!");
                Editor = "notepad.exe";
            }


            // Folder and name are joined with no separator, so this works when the folder ends in
            // a backslash: "C:\App\PRK\" plus "log.prk" gives "C:\App\PRK\log.prk".
            String Dateiname = Form_Messmodul.Messen.ProtokollPfad + Form_Messmodul.Messen.ProtokollDateiname;

            if (!System.IO.File.Exists(Dateiname))
            {
                // Versuch das Prüfprotokoll manuell zu öffnen, falls dieses nicht existiert

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Prüfprotokoll (*.PRK)|*.PRK|Alle Dateitypen (*.*)|*.*";
                ofd.InitialDirectory = Form_Messmodul.Messen.ProtokollPfad;
                ofd.Title = "Prüfprotokoll auswählen";
                ofd.CheckFileExists = true;

                // Only .PRK files are listed by default, and the picked file must exist.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Only the name is taken over, and its box's TextChanged stores it in
                    // ProtokollDateiname. The protocol folder in Messen and ordner.cfg stays as it
                    // was.
                    textBox_Protokoll.Text = ofd.SafeFileName;

                    System.Diagnostics.Process.Start(Editor, "\"" + ofd.FileName + "\"");
                }

                ofd.Dispose();
            }
            else
            {
                System.Diagnostics.Process.Start(Editor, "\"" + Dateiname + "\"");
            }

        }

        private void textBox_ProtokollPfad_TextChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, so clicking it closes the form.
        /// This handler adds one step before that.
        /// </summary>
        private void button_Barcode_Cancel_Click(object sender, EventArgs e)
        {

            // Unless Konfiguration.TestsystemHardware is set, unimenu.LowLevel.WR.SpannungAus is
            // called.
            if (!Konfiguration.TestsystemHardware)
            {
                unimenu.LowLevel.WR.SpannungAus();
            } 
        }

        /// <summary>
        /// Chooses the protocol file name and folder in one dialog, then saves the folder to
        /// ordner.cfg.
        /// </summary>
        private void button_ProtokollPfad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = Form_Messmodul.Messen.ProtokollPfad;
            ofd.Title = "Protokoll-Datei auswählen";
            // With CheckFileExists off, a new protocol name that does not exist yet can be
            // entered.
            ofd.CheckFileExists = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Form_Messmodul.Messen.ProtokollDateiname = ofd.SafeFileName;
                // Keeps the trailing backslash, as the first-start default "...\PRK\" does, because
                // textBox_Protokoll_MouseDoubleClick joins folder and name without a separator.
                Form_Messmodul.Messen.ProtokollPfad = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf('\\') + 1);
                // Setting both boxes raises their TextChanged handlers, which write the same
                // values back into Messen.
                textBox_Protokoll.Text = Form_Messmodul.Messen.ProtokollDateiname;
                textBox_ProtokollPfad.Text = Form_Messmodul.Messen.ProtokollPfad;

                // Ordnernamen in Datei ordner.cfg schreiben
                StreamWriter OrdnerDatei = new StreamWriter(Application.StartupPath + "\\CFG\\ordner.cfg");
                // Protocol folder first and program folder second, the order Load reads.
                OrdnerDatei.WriteLine(Form_Messmodul.Messen.ProtokollPfad);
                OrdnerDatei.WriteLine(Form_Messmodul.Messen.PRF_Pfad);
                OrdnerDatei.Close();
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Every change of the path box becomes Messen.ProtokollPfad. This is how the folder that
        /// Load reads from ordner.cfg reaches Messen.
        /// </summary>
        private void textBox_ProtokollPfad_TextChanged_1(object sender, EventArgs e)
        {
            Form_Messmodul.Messen.ProtokollPfad = textBox_ProtokollPfad.Text;
        }
    }
}
